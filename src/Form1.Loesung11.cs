/*
 * Runs the solve with eleven set bits. It resets the counters and buttons, then fills bin with
 * every 15-character binary string that has exactly eleven 1s. For each string, in ascending
 * order, it sets sortId, rebuilds the cell mapping and the matrix, creates the nodes and runs the
 * search. The loop can end early through Stop. AnzahlLoesungen then decides whether one solution
 * is shown, the navigation buttons appear, or the no-solution text is set.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;


namespace Tetra
{
    public partial class Form1 : Form
    {
        public void loesung11()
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
            // Processes pending window messages so the STOP caption, the yellow colour and the
            // status text are painted before the long loop blocks the UI thread.
            Application.DoEvents();
            LoesungenNode = new Node[11];
            nueberk11();
            for (Int32 n = 0; n < bin.Length; n++)
            {
                sortId = sortstring(n);
                MatrixErzeugen11(n);
                knotenErzeugen11();
                solve11();
                // Stop is read only after a search returns, so stopping takes effect between
                // combinations, and the solutions counted so far are still shown below.
                if (Stop)
                {
                    break;
                }
            }
            if (Stop)
            {
                Stop = false;
                btnStart.Text = "START";
            }
            btnStart.BackColor = Color.Green;
            lblGefundeneLoesungen.Text = "Please wait...";
            Application.DoEvents();



            if (AnzahlLoesungen == 1)
            {
                LoesungAnzeigen11(0);
                lblGefundeneLoesungen.Visible = true;
                lblGefundeneLoesungen.Text = "Solution " + (AngezeigteLoesung + 1).ToString() + " of " + AnzahlLoesungen.ToString();
            }
            else if (AnzahlLoesungen > 1)
            {
                btnVor.Visible = true;
                btnZurueck.Visible = true;
                lblGefundeneLoesungen.Visible = true;
                LoesungAnzeigen11(0);

                lblGefundeneLoesungen.Text = "Solution " + (AngezeigteLoesung + 1).ToString() + " of " + AnzahlLoesungen.ToString();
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

        private void nueberk11()
        {
            // Sized to C(15,11) = 1365, exactly the number of 15-bit values with eleven 1s. A
            // different count would overrun the array or leave null entries for the padding loop.
            bin = new string[1365];
            Int32 anzahl = 0;
            string[] binaerzahlen = new string[32768];
            for (Int32 i = 0; i < 32768; i++)
            {
                binaerzahlen[i] = Convert.ToString(i, 2);

            }

            for (Int32 i = 0; i < binaerzahlen.Length; i++)
            {
                if (binaerzahlen[i].Count(c => c == '1') == 11)
                {
                    bin[anzahl] = binaerzahlen[i];
                    anzahl++;
                }
            }



            for (Int32 j = 0; j < bin.Length; j++)
            {
                // Convert.ToString drops leading zeros, so 2047 arrives as 11111111111 and is
                // padded to 000011111111111; every entry ends up with 15 characters.
                while (bin[j].Length < 15)
                {
                    bin[j] = "0" + bin[j];

                }
            }

        }
        public void ButtonnummernUmrechnen11()
        {
            Buttonnummern = new Int32[66];  // Zuordnung der Buttonnummer zur Kreisnummer
            ButtonnummernReverse = new Int32[Welt.Buttonanzahl];    // Zuordnung der Kreisnummer zur Buttonnummer
            Int32 j1 = 0;
            for (Int32 i = 0; i < (Welt.Zeilenanzahl) * (Welt.Spaltenanzahl); i++)
            {
                if (Spielfeld[i])
                {
                    // Caps the mapping at 66 cells. Set cells past that get no number, and their
                    // ButtonnummernReverse entries stay at the default 0, like those of unset
                    // cells.
                    if (j1 < 66)
                    {
                        Buttonnummern[j1] = i;
                        ButtonnummernReverse[i] = j1;

                        j1++;
                    }
                }
            }
        }

        public void MatrixErzeugen11(int n)
        {
            ButtonnummernUmrechnen11();
            MatrixAufbauen();
        }

        public void knotenErzeugen11()
        {
            knotenErzeugen();
        }

        public void solve11()
        {
            solve();
        }

        public void LoesungAnzeigen11(int i)
        {
            LoesungAnzeigen(i);
        }
    }
}
