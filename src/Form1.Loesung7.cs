using System;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;

namespace Tetra
{
    public partial class Form1 : Form
    {
        public void loesung7()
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
            LoesungenNode = new Node[7];

            nueberk7();
            for (int j = 0; j < bin.Length; j++)
            {
                sortId = sortstring(j);

                // Buttonnnummern der matrixposition zugeordnet
                MatrixErzeugen7(j);

                // die matrix wird um den rest des neuen spielfeldes erweitert
                knotenErzeugen7();

                // hier wird das gelöst
                solve7();
                if (Stop) break;
            }
            if (Stop)
            {
                Stop = false;
                btnStart.Text = "START";
            }
            btnStart.BackColor = Color.Green;
            lblGefundeneLoesungen.Text = "Please wait...";
            Application.DoEvents();

            //loesungen werden angezeigt
            if (AnzahlLoesungen == 1)
            {
                LoesungAnzeigen7(0);
                lblGefundeneLoesungen.Visible = true;
                lblGefundeneLoesungen.Text = "Solution " + (AngezeigteLoesung + 1) + " of " + AnzahlLoesungen;
            }
            else if (AnzahlLoesungen > 1)
            {

                btnVor.Visible = true;
                btnZurueck.Visible = true;
                lblGefundeneLoesungen.Visible = true;
                LoesungAnzeigen7(0);

                //statusanzeige wird geupdatedt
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
        /*
        Die folgende Methode erstellet eine Liste mit allen möglichen Nummernkombinationen.In Binärform.
        */
     
        private void nueberk7()
        {
            //die Liste wir mit 6435 Leeren Feldern initialisiert
            bin = new string[6435];
            //dient dem Zählen der bereits eingefügten Elemente
            int i = 0;
            //dient der Binär Umrechung im nachhinein
            string[] binaerzahlen = new string[32768];
            for (int m = 0; m < 32768; m++)
            {
                //alle ganzzahlen bis 32768 werden umgerechnet
                binaerzahlen[m] = Convert.ToString(m, 2);
            }
            for (int m = 0; m < binaerzahlen.Length; m++)
            {
                //wenn die binärzahl genau 7 der Ziffer '1' enthält wird sie Zwischengespeichert
                if(binaerzahlen[m].Count(c => c == '1') == 7) {
                   bin[i] = binaerzahlen[m];
                    //der Zähler wird erhöht
                    i++;
                }
            }
            for (int m = 0; m < bin.Length; m++)
            {
                //jede Binärzahl muss 15 Stellen haben.Die voranstehenden Nullen werden ergzänt
                while (bin[m].Length < 15)
                {
                    bin[m] = "0" + bin[m];
                }
            }
        }

        /*
         * Die folgende Methode initialisiert die Nummernarrays für das Spielfeld der in der GUI zu sehen ist.
         */

        public void ButtonnummernUmrechnen7()
        {
            Buttonnummern = new int[42];
            ButtonnummernReverse = new int[Welt.Buttonanzahl];
            int j = 0;
            for (int i = 0; i < Welt.Zeilenanzahl * Welt.Spaltenanzahl; i++)
            {
                if (Spielfeld[i] && j < 42)
                {
                    Buttonnummern[j] = i;
                    ButtonnummernReverse[i] = j;
                    j++;
                }
            }
        }

        public void MatrixErzeugen7(int j)
        {
            ButtonnummernUmrechnen7();
            MatrixAufbauen();
        }

        public void knotenErzeugen7()
        {
            knotenErzeugen();
        }

        public void solve7()
        {
            solve();
        }

        public void LoesungAnzeigen7(int i)
        {
            LoesungAnzeigen(i);
        }
    }
}
