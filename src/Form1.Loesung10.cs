/*
 * Searches for solutions to the selected figure by trying every way to choose ten of fifteen
 * positions, then shows how many solutions it found. loesung10 builds the list of choices with
 * nueberk10 first, because the loop's bound comes from bin.Length. For each choice it sets sortId,
 * rebuilds the button mapping and matrix, creates nodes and runs the solver. Shared fields such as
 * AnzahlLoesungen, AngezeigteLoesung and Stop carry the state between these steps.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Tetra
{
    public partial class Form1 : Form
    {
        public void loesung10()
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
            // DoEvents lets the form repaint the yellow STOP button and status text before the
            // long search keeps the UI thread busy.
            Application.DoEvents();
            LoesungenNode=new Node[10];
            nueberk10();
            for (int i = 0; i < bin.Length; i++)
            {
                sortId = sortstring(i);
                MatrixErzeugen10(i);
                knotenErzeugen10();
                solve10();
                // Stop is checked only after a whole pass, so a stop request takes effect once the
                // current combination is finished.
                if(Stop) break;
            }
            if (Stop)
            {
                // Stop is cleared here so that the next run does not end after its first
                // combination.
                Stop = false;
                btnStart.Text = "START";
            }
            btnStart.BackColor = Color.Green;
            lblGefundeneLoesungen.Text = "Please wait...";
            Application.DoEvents();
            // With exactly one solution no navigation buttons are shown; AngezeigteLoesung is
            // still 0, so the label reads "Solution 1 of 1".
            if (AnzahlLoesungen == 1)
            {
                LoesungAnzeigen10(0);
                lblGefundeneLoesungen.Visible = true;
                lblGefundeneLoesungen.Text = "Solution "+(AngezeigteLoesung+1)+" of " + AnzahlLoesungen;
            }
            else
            {
                if (AnzahlLoesungen > 1)
                {
                    btnVor.Visible = true;
                    btnZurueck.Visible = true;
                    lblGefundeneLoesungen.Visible = true;
                    LoesungAnzeigen10(0);
                    lblGefundeneLoesungen.Text = "Solution " + (AngezeigteLoesung+1) + " of " + AnzahlLoesungen;
                }
                else
                {
                    lblGefundeneLoesungen.Visible = true;
                    lblGefundeneLoesungen.Text = "This Figure has no solution!";
                }
            }
            LoesenIstFertig = true;
            btnStart.Text = "START";
            btnStart.BackColor = Color.Green;

        }

        //this methode creates the strings in witch dots are put.
        //Every string has 15 positions with exactly 10 ones,
        //since there are 3003 combinations, 3003 strings are created.
        private void nueberk10()
        {
            bin = new string[3003];
            int index = 0;
       

            // 32768 is 2^15, so the array holds every value that fits in fifteen bits.
            string[] binaerzahlen = new string[32768];
            for (int i = 0; i < 32768; i++)
            {
                binaerzahlen[i] = Convert.ToString(i, 2);
            }
            for (int i = 0; i < binaerzahlen.Length; i++)
            {
                // Values are scanned in ascending order, so the first kept string is 1023 and the
                // last is 32736 (ten ones followed by five zeros).
                if (binaerzahlen[i].Count(c => c == '1') == 10)
                {
                    bin[index] = binaerzahlen[i];
                    index++;
                }
            }
            for (int i = 0; i < bin.Length; i++)
            {
                // Convert.ToString drops leading zeros, so 1023 ("1111111111") gets five zeros
                // added and becomes "000001111111111".
                while (bin[i].Length < 15)
                {
                    bin[i] = "0" + bin[i];
                }
            }
        }
        //ButtonnummernUmrechnen() maps the numbers of the selected buttons
        //onto up to 60 points and keeps the reverse mapping as well.
        public void ButtonnummernUmrechnen10()
        {
            Buttonnummern = new int[60];
            ButtonnummernReverse=new int[Welt.Buttonanzahl];
            int a = 0;
            for (int i = 0; i < Welt.Zeilenanzahl*Welt.Spaltenanzahl; i++)
            {
                // Only the first 60 selected cells in index order are mapped, and later ones are
                // skipped. Cells that are not selected keep 0 in ButtonnummernReverse.
                if (Spielfeld[i] && a<60)
                {
                    Buttonnummern[a] = i;
                    ButtonnummernReverse[i] = a;
                    a++;
                }
            }

        }

        public void MatrixErzeugen10(int i)
        {
            // The button mapping is rebuilt on every call, before MatrixAufbauen runs.
            ButtonnummernUmrechnen10();
            MatrixAufbauen();
        }

        public void knotenErzeugen10()
        {
            knotenErzeugen();
        }

        public void solve10()
        {
            solve();
        }

        public void LoesungAnzeigen10(int i)
        {
            LoesungAnzeigen(i);
        }
    }
}
