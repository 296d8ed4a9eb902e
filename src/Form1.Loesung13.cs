/*
 * Runs the solve with thirteen set bits. It clears the counters and buttons, then builds bin from
 * the 105 fifteen-character binary strings that have exactly thirteen 1s. For each string it
 * computes sortId, rebuilds the cell mapping and the matrix, creates the nodes and runs the
 * search, stopping early when Stop is set. The final solution count selects which results view
 * appears. The numbered helpers fix only the sizes and pass everything else to shared methods.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;

namespace Tetra
{
    public partial class Form1 : Form
    {
        public void loesung13()
        {
            LoesenIstFertig = false;
            Suchtiefe = 0;

            btnVor.Visible = false;
            btnZurueck.Visible = false;

            AnzahlLoesungen = 0;
            AngezeigteLoesung = 0;
            btnStart.Text = "STOP";
            btnStart.BackColor = Color.Yellow;
            lblGefundeneLoesungen.Text = "Solutions are calculated...";
            Application.DoEvents(); // Zeichnet die Steine 

            LoesungenNode = new Node[13];

            nueberk13();

            //Lösung erstellen und ggf ausgeben
            for (int kombinationszaehler = 0; kombinationszaehler < bin.Length; kombinationszaehler++)
            {
                // sortId is recomputed from the combination index on every pass, and the matrix
                // and nodes built next are rebuilt on each pass as well.
                sortId = sortstring(kombinationszaehler);
                MatrixErzeugen13(kombinationszaehler);
                knotenErzeugen13();

                //lösung suchen     
                solve13();

                // Read only after solve13 returns, so a stop request never cuts a search short;
                // partial results stay in AnzahlLoesungen.
                if (Stop == true)
                {
                   break;
                }
            }

            if (Stop == true)
            {
                // Reset here so a later run does not break after its first combination.
                Stop = false;
                btnStart.Text = "START";
            }

            btnStart.BackColor = Color.Green;
            lblGefundeneLoesungen.Text = "Please wait...";
            Application.DoEvents(); // Zeichnet die Steine 

            if (AnzahlLoesungen == 1)
            {
                LoesungAnzeigen13(0);
                lblGefundeneLoesungen.Visible = true;
                // The ints are concatenated directly into the text, so index 0 shows as "Solution
                // 1 of 1".
                lblGefundeneLoesungen.Text = "Solution " + (AngezeigteLoesung + 1) + " of " + AnzahlLoesungen;
            }
            else if (AnzahlLoesungen > 1)
            {
                btnVor.Visible = true;
                btnZurueck.Visible = true;
                lblGefundeneLoesungen.Visible = true;
                LoesungAnzeigen13(0);
                lblGefundeneLoesungen.Text = "Solution " + (AngezeigteLoesung + 1) + " of " + AnzahlLoesungen;
            }
            else
            {
                lblGefundeneLoesungen.Visible = true;
                lblGefundeneLoesungen.Text = "This Figure has no solution!";
            }

            LoesenIstFertig = true;
            btnStart.Text = "START";
            btnStart.BackColor = Color.Green;
        }

        // 15 bit Format, 13 1en
        private void nueberk13()
        {
            // Arraygröße. Bei literatur 105, nicht literatur 455
            bin = new string[105];

            // zählvariable
            int j = 0;
            // Holds the binary text of all 32768 values from 0 to 2^15 - 1, the full range of
            // 15-bit patterns.
            string[] binaerzahlen = new string[32768];

            for (int n = 0; n < 32768; n++)
            {
                binaerzahlen[n] = Convert.ToString(n, 2);
            }
            for (int i = 0; i < binaerzahlen.Length; i++)
            {
                // Exactly 105 values qualify, matching C(15,13) and the size of bin; the first is
                // 8191 and the last 32764.
                if (binaerzahlen[i].Count(c => c == '1') == 13)
                {
                    bin[j] = binaerzahlen[i];
                    j++;
                }
            }

            for (int i = 0; i < bin.Length; i++)
            {
                // 8191 is 1111111111111, thirteen characters, so two zeros are prepended to give
                // 001111111111111.
                while (bin[i].Length < 15)
                {
                    bin[i] = "0" + bin[i];
                }
            }
        }


        public void ButtonnummernUmrechnen13()
        {
            Buttonnummern = new int[78];
            ButtonnummernReverse = new int[Welt.Buttonanzahl];
            int j = 0;
            for (int i = 0; i < (Welt.Zeilenanzahl * Welt.Spaltenanzahl); i++)
            {
                // Caps numbering at 78 set cells. Cells beyond that, and cells that are not set,
                // keep ButtonnummernReverse at 0.
                if (Spielfeld[i] == true && j < 78)
                {
                    Buttonnummern[j] = i;
                    ButtonnummernReverse[i] = j;
                    j++;
                }
            }
        }

        public void MatrixErzeugen13(int kombinationszaehler)
        {
            ButtonnummernUmrechnen13();
            MatrixAufbauen();
        }

        public void knotenErzeugen13()
        {
            knotenErzeugen();
        }

        public void solve13()
        {
            solve();
        }

        public void LoesungAnzeigen13(int i)
        {
            LoesungAnzeigen(i);
        }
    }
}
