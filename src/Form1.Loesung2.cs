/*
 * Runs the solve with two set bits. It resets the counters and buttons and fills bin with the 105
 * fifteen-character strings that have exactly two 1s. For each string, in ascending order, it
 * computes sortId, rebuilds the mapping and the matrix, creates the nodes and runs the search,
 * leaving the loop when Stop is set. The solution count then picks between one shown solution, the
 * navigation buttons, or the no-solution text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
namespace Tetra
{
    public partial class Form1 : Form
    {
        public void loesung2()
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
            // Forces the STOP caption and status text to paint before the search loop holds the UI
            // thread.
            Application.DoEvents();
            LoesungenNode = new Node[2];
            nueberk2();
            // Runs up to 105 passes, starting at 000000000000011 (value 3) and ending at
            // 110000000000000 (24576).
            for (int j = 0; j < bin.Length; j++)
            {
                sortId = sortstring(j);
                MatrixErzeugen2(j);
                knotenErzeugen2();
                solve2();
                // Checked after each search, so the current combination always finishes before the
                // loop exits.
                if (Stop)
                {
                    break;
                }
            }

            if (Stop)
            {
                // Cleared so the next run is not stopped after its first combination.
                Stop = false;
                btnStart.Text = "START";
            }

            btnStart.BackColor = Color.Green;
            lblGefundeneLoesungen.Text = "Please wait...";
            Application.DoEvents();

            if (AnzahlLoesungen == 1)
            {
                LoesungAnzeigen2(0);
                lblGefundeneLoesungen.Visible = true;
                lblGefundeneLoesungen.Text = "Solution " + (AngezeigteLoesung + 1) + " of " + AnzahlLoesungen;
            }
            else if (AnzahlLoesungen > 1)
            {
                btnVor.Visible = true;
                btnZurueck.Visible = true;
                lblGefundeneLoesungen.Visible = true;
                LoesungAnzeigen2(0);
                lblGefundeneLoesungen.Text = "Solution " + (AngezeigteLoesung + 1) + " of " + AnzahlLoesungen;
            }
            else
            {
                lblGefundeneLoesungen.Visible = true;
                lblGefundeneLoesungen.Text = "This Figure has no solution";
            }

            LoesenIstFertig = true;
            btnStart.Text = "START";
            btnStart.BackColor = Color.Green;
        }

        private void nueberk2()
        {
            // 105 = C(15,2), the exact number of qualifying values. Too small an array would
            // overflow in the fill loop; too large would leave null strings for the padding loop.
            bin = new string[105];
            int zaehlerbin = 0;
            string[] binaerzahlen = new string[32768];
            
            for (int j = 0; j < 32768; j++)
            {
                binaerzahlen[j] = Convert.ToString(j, 2);
            }
            
            for (int i = 0; i < binaerzahlen.Length; i++)
            {
                // Counts the '1' characters of each binary string; for example 5 is 101 and
                // qualifies, while 7 is 111 and does not.
                if (binaerzahlen[i].Count(c => c == '1') == 2)
                {
                    bin[zaehlerbin] = binaerzahlen[i];
                    zaehlerbin++;
                }
            }
            
            for (int i = 0; i < bin.Length; i++)
            {
                // Pads 11 (value 3) with thirteen leading zeros so every entry is exactly 15
                // characters long.
                while (bin[i].Length < 15)
                {
                    bin[i] = "0" + bin[i];
                }
            }
        }

        public void ButtonnummernUmrechnen2()
        {
            Buttonnummern = new int[12];
            ButtonnummernReverse = new int[Welt.Buttonanzahl];
            int u = 0;
            int i1;
            for (i1 = 0; i1 < Welt.Zeilenanzahl * Welt.Spaltenanzahl; i1++)
            {
                if (Spielfeld[i1] == true)
                {
                    // Only the first 12 set cells get numbers. Later set cells, and cells that are
                    // not set, keep the default 0 in ButtonnummernReverse.
                    if (u < 12)
                    {
                        Buttonnummern[u] = i1;
                        ButtonnummernReverse[i1] = u;
                        u++;
                    }
                }
            }
        }

        public void MatrixErzeugen2(int j)
        {
            ButtonnummernUmrechnen2();
            MatrixAufbauen();
        }

        public void knotenErzeugen2()
        {
            knotenErzeugen();
        }

        public void solve2()
        {
            solve();
        }

        public void LoesungAnzeigen2(int i)
        {
            LoesungAnzeigen(i);
        }
    }
}
