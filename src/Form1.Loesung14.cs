/*
 * Runs the solve with fourteen set bits, which has only 15 combinations. It resets the counters
 * and buttons and fills bin with each 15-character string that has exactly one 0. It then runs
 * sortId, the mapping and the matrix, the nodes and the search for each string in turn. The loop
 * ends early when Stop is set. AnzahlLoesungen then decides between one shown solution, the
 * navigation buttons, or the no-solution message.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Tetra
{
    public partial class Form1 : Form
    {
        public void loesung14()
        {
            LoesenIstFertig = false;
            Suchtiefe = 0;
            btnVor.Visible = false;
            btnZurueck.Visible = false;
            
            AnzahlLoesungen = 0;//aufgerufene Loesungen zurücksetzen
            AngezeigteLoesung = 0; //aufgerufene angezeigte Loesung zurücksetzen
            btnStart.Text = "STOP";
            btnStart.BackColor = Color.Yellow;
            lblGefundeneLoesungen.Text = "Solutions are calculated...";
            // Lets the window repaint the STOP state before the loop blocks further message
            // handling.
            Application.DoEvents();

            LoesungenNode = new Node[14];
            nueberk14();

            // At most 15 passes, one for each position of the single 0.
            for (int c = 0; c < bin.Length; c++)
            {
                sortId = sortstring(c);
                MatrixErzeugen14(c);
                knotenErzeugen14();
                solve14();
                if (Stop == true)
                    break;
            }
            if (Stop == true)
            {
                Stop = false;
                btnStart.Text = "START";
            }

            btnStart.BackColor = Color.Green;
            lblGefundeneLoesungen.Text = "Please wait...";
            Application.DoEvents();
            // Index 0 is shown first in both branches; the navigation buttons are made visible
            // only when there is more than one solution.
            if (AnzahlLoesungen == 1)
            {
                LoesungAnzeigen14(0);
                lblGefundeneLoesungen.Visible = true;
                lblGefundeneLoesungen.Text = "Solution " + (AngezeigteLoesung + 1).ToString() + " of " + AnzahlLoesungen.ToString();

            }
            else if (AnzahlLoesungen > 1)
            {
                btnVor.Visible = true;
                btnZurueck.Visible = true;

                lblGefundeneLoesungen.Visible = true;
                LoesungAnzeigen14(0);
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
        private void nueberk14()
        {

            // C(15,14) = 15: a 15-bit value with fourteen 1s has exactly one 0, which gives one
            // string per zero position.
            bin = new string[15];
            int komb = 0;
            string[] binaerzahlen = new string[32768];
            for (int i = 0; i < 32768; i++)
            {
                binaerzahlen[i] = Convert.ToString(i, 2);
            }
            for (int i = 0; i < binaerzahlen.Length; i++)
            {
                // Ascending order puts 16383 first, padded to 011111111111111, and 32766 last,
                // which is 111111111111110.
                if (binaerzahlen[i].Count(c => c == '1') == 14)
                {
                    bin[komb] = binaerzahlen[i];
                    komb++;
                }
            }
            for (int b = 0; b < bin.Length; b++)
            {

                // Pads on the left to a fixed length of 15; only the first entry needs a zero,
                // because the others already have 15 digits.
                for (; bin[b].Length < 15; )
                {
                    bin[b] = "0" + bin[b];
                }
            }
        }
        public void ButtonnummernUmrechnen14()
        {
            int c;
            Buttonnummern = new int[84];
            ButtonnummernReverse = new int[Welt.Buttonanzahl];
            c = 0;
            for (int b = 0; b < Welt.Zeilenanzahl * Welt.Spaltenanzahl; b++)
            {
                // Stops numbering after 84 set cells, so Buttonnummern never receives more than
                // its 84 slots.
                if ((Spielfeld[b] == true) && (c < 84))
                {
                    Buttonnummern[c] = b;
                    ButtonnummernReverse[b] = c;
                    c++;
                }
            }
        }

        public void MatrixErzeugen14(int c)
        {
            ButtonnummernUmrechnen14();
            MatrixAufbauen();
        }

        public void knotenErzeugen14()
        {
            knotenErzeugen();
        }

        public void solve14()
        {
            solve();
        }

        public void LoesungAnzeigen14(int i)
        {
            LoesungAnzeigen(i);
        }
    }
}
