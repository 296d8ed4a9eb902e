/*
 * Runs the solve with twelve set bits. It resets the counters and buttons and fills bin with the
 * 455 fifteen-character strings that have exactly twelve 1s. For each string, in ascending order,
 * it computes sortId, rebuilds the mapping and the matrix, creates the nodes and searches. After
 * the loop, or an early stop, the solution count chooses between one shown solution, navigation
 * buttons, or the no-solution text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Tetra
{
    public partial class Form1 : Form
    {
        // 12
        public void loesung12()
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
            Application.DoEvents();
            // A new 12-entry array replaces any array left by a previous run.
            LoesungenNode = new Node[12];
            nueberk12();

            for (int i = 0; i < bin.Length; i++)
            {
                sortId = sortstring(i);

                MatrixErzeugen12(i);
                knotenErzeugen12();
                solve12();
                // Checked only between combinations, so the running search finishes first and its
                // solutions remain counted.
                if (Stop)
                    break;
            }

            if (Stop)
            {
                Stop = false;
                btnStart.Text = "START";
            }
            btnStart.BackColor = Color.Green;
            lblGefundeneLoesungen.Text = "Please wait...";
            Application.DoEvents();



            // With exactly one solution the navigation buttons stay hidden; with more they are
            // shown. Both branches display index 0 and label it solution 1, because
            // AngezeigteLoesung was reset to 0.
            if (AnzahlLoesungen == 1)
            {
                LoesungAnzeigen12(0);
                lblGefundeneLoesungen.Visible = true;
                lblGefundeneLoesungen.Text = "Solution " + (AngezeigteLoesung+1).ToString() + " of " + AnzahlLoesungen.ToString();
            }
            else if (AnzahlLoesungen > 1)
            {
                btnVor.Visible = true;
                btnZurueck.Visible = true;
                lblGefundeneLoesungen.Visible = true;
                LoesungAnzeigen12(0);
                lblGefundeneLoesungen.Text = "Solution " + (AngezeigteLoesung+1).ToString() + " of " + AnzahlLoesungen.ToString();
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
        private void nueberk12()
        {
            // 455 = C(15,12), the exact number of values below 32768 with twelve 1s. The fill loop
            // writes one slot per match and relies on this size.
            bin = new string[455];
            int j = 0;
            string[] intToBin=new string[32768];
            for (int k = 0; k < 32768; k++)
            {
                intToBin[k] = Convert.ToString(k, 2);
            }
            for (int k = 0; k < intToBin.Length; k++)
            {
                // Values are tested in ascending order, so bin starts with 4095 (000111111111111
                // after padding) and ends with 32760 (111111111111000).
                if (intToBin[k].Count(c => c == '1') == 12)
                {
                    bin[j] = intToBin[k];
                    j++;
                }
            }
            for (int k = 0; k < bin.Length; k++)
            {
                while (bin[k].Length < 15)
                {
                    bin[k] = "0" + bin[k];
                }
            }
        }
        public void ButtonnummernUmrechnen12()
        {
            Buttonnummern = new int[72];
            ButtonnummernReverse = new int[Welt.Buttonanzahl];
            int j = 0;
            for (int i = 0; i < Welt.Zeilenanzahl * Welt.Spaltenanzahl; i++)
            {
                // Only the first 72 set cells in index order receive the consecutive numbers 0 to
                // 71.
                if (Spielfeld[i] == true && j < 72)
                {
                    Buttonnummern[j] = i;
                    ButtonnummernReverse[i] = j;
                    j++;
                }
            }
        }

        public void MatrixErzeugen12(int i)
        {
            ButtonnummernUmrechnen12();
            MatrixAufbauen();
        }

        public void knotenErzeugen12()
        {
            knotenErzeugen();
        }

        public void solve12()
        {
            solve();
        }

        public void LoesungAnzeigen12(int i)
        {
            LoesungAnzeigen(i);
        }
    }
}
