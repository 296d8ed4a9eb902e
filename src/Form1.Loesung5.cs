using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Tetra {
    public partial class Form1 : Form {

        public void loesung5() {
            // arrays are generated and solutions are calculated: figure = 5 bricks
            
            LoesenIstFertig = false;
            Suchtiefe = 0;
            btnVor.Visible = false;
            btnZurueck.Visible = false;
            AnzahlLoesungen = 0;
            AngezeigteLoesung = 0;
            btnStart.Text = "STOP"; // textchange start button
            btnStart.BackColor = Color.Yellow; // backcolorchange start button
            lblGefundeneLoesungen.Text = "Solutions are calculated...";
            Application.DoEvents();
            LoesungenNode = new Node[5];

            nueberk5(); // generate binary watchdog
    
            for (int i = 0; i < bin.Length; i++) // number of binary watchdog
            {
                sortId = sortstring(i);

                MatrixErzeugen5(i); // generate Matrix, that is read by the DLX algorithm
                knotenErzeugen5(); // generate nodes of Matrix, that are passed on to the algorithm
                solve5(); // choose pieces and calculate solutions

                // finish calculations of possible solutions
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
            btnStart.BackColor = Color.Green; // backcolorchange start button
            lblGefundeneLoesungen.Text = "Please wait...";
            Application.DoEvents();

            if (AnzahlLoesungen == 1)
            {
                LoesungAnzeigen5(0); // first solution is that one that goes earlier in the binary tree (sorted from left to right)
                lblGefundeneLoesungen.Visible = true;
                lblGefundeneLoesungen.Text = "Solution " + ((AngezeigteLoesung + 1).ToString()) + " of " + AnzahlLoesungen.ToString(); // solution change
                
            }
            else if (AnzahlLoesungen > 1)
            {
                btnVor.Visible = true; // show button to show more solution with increasing solution number 
                btnZurueck.Visible = true; // show button to show more solution with decreasing solution number 
                lblGefundeneLoesungen.Visible = true;
                LoesungAnzeigen5(0);
                lblGefundeneLoesungen.Text = "Solution " + ((AngezeigteLoesung + 1).ToString()) + " of " + AnzahlLoesungen.ToString(); // solution change
            }
            else
            {
                lblGefundeneLoesungen.Visible = true;
                lblGefundeneLoesungen.Text = "This Figure has no solution!";
            }
            LoesenIstFertig = true;
            btnStart.Text = "START"; // textchange start button
            btnStart.BackColor = Color.Green; // backcolorchange start button
            

        }



        private void nueberk5() {

            bin = new string[3003]; // 3003 = nueberk(15,5)


            int richtig = 0;

            string[] bin_string = new string[32768]; // 32768 = cases(nueberk(15,15))
            for (int i = 0; i < bin_string.Length; i++) {
                bin_string[i] = Convert.ToString(i, 2); // binary association with binary watchdog
            }


            for (int i = 0; i < bin_string.Length; i++) {
                if ((bin_string[i].Count<char>((c) => (c == '1'))) == 5) {
                    bin[richtig] = bin_string[i]; // binary watchdog
                    richtig++;
                }
            }


            for (int i = 0; i < bin.Length; i++) {
                while (bin[i].Length < 15) {
                    bin[i] = "0" + bin[i]; // length must be the sum of Buttons
                }
            }
        }


        public void ButtonnummernUmrechnen5() {
            Buttonnummern = new int[15 * 2]; // there are 15 zeros in binary watchdog and 15 zeros in Spielfeld
            ButtonnummernReverse = new int[Welt.Buttonanzahl]; // Matrix containing the numbers of active Buttons in increasing order

            int g = 0;
            for (int j = 0; j < Welt.Zeilenanzahl * Welt.Spaltenanzahl; j++) {
                if (Spielfeld[j] && g < 15 * 2) {
                    Buttonnummern[g] = j; // Buttonnumber
                    ButtonnummernReverse[j] = g; // number of active Buttons in increasing order
                    g++;
                }
            }
        }

        public void MatrixErzeugen5(int i) {
            ButtonnummernUmrechnen5();
            MatrixAufbauen();
        }

        public void knotenErzeugen5() {
            knotenErzeugen();
        }

        public void solve5() {
            solve();
        }

        public void LoesungAnzeigen5(int i) {
            LoesungAnzeigen(i);
        }
    }
}
