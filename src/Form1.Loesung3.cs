using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Tetra
{
    public partial class Form1 : Form
    {
        #region dreier Variante
        public void loesung3()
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

            LoesungenNode = new Node[3];
            nueberk3();
            for (int i = 0; i < bin.Length; i++)
            {
                sortId = sortstring(i);
                MatrixErzeugen3(i);
                knotenErzeugen3();
                solve3();
                if (Stop)
                {
                    break;
                }
            }
            if (Stop == true)
            {
                Stop = false;
                btnStart.Text = "START";
            }
            btnStart.BackColor = Color.Green;
            lblGefundeneLoesungen.Text = "Please wait...";
            Application.DoEvents();

            if (AnzahlLoesungen == 1)
            {

                // Hier kommt die erste Lösung auf die Buttons
                LoesungAnzeigen3(0);
                lblGefundeneLoesungen.Visible = true;
                lblGefundeneLoesungen.Text = "Solution " + (AngezeigteLoesung + 1).ToString() + " of " + AnzahlLoesungen.ToString();

            }
            else if (AnzahlLoesungen > 1)
            {
                btnVor.Visible = true;
                btnZurueck.Visible = true;
                lblGefundeneLoesungen.Visible = true;
                LoesungAnzeigen3(0);
                lblGefundeneLoesungen.Text = "Solution " + (AngezeigteLoesung + 1).ToString() + " of " + AnzahlLoesungen.ToString();
            }
            else
            { lblGefundeneLoesungen.Visible = true; lblGefundeneLoesungen.Text = "This Figure has no solution!"; }
            LoesenIstFertig = true;
            btnStart.Text = "START";
            btnStart.BackColor = Color.Green;

        }


        private void nueberk3()
        {
            //array für alle nüberk wiederpsiegelungsbinärzeichen aus N-Falcher konfiguration
            bin = new string[455];
            int j = 0;
            // Array für die Binärzahlen, die in der Schleife unten bearbeitet werden
            string[] binaerzahlen = new string[32768];
            //Schleife um von dezimal in binarysymbol umzurechnen, damit kann man auch schnell durch substr die ersten halbbytes
            //zeichen herausbekommen
            for (int i = 0; i < 32768; i++)
            {
                binaerzahlen[i] = Convert.ToString(i, 2);
            }

            //Schleife um zu prüfen, ob mit ein N-Faltiges binär-symbol ist den die die einzigen am Anfang
            //Länge von bin wird wahrscheinlich immer 455 sein
            for (int i = 0; i < binaerzahlen.Length; i++)
            {
                if (binaerzahlen[i].Count(c => c == '1') == 3)
                {
                    bin[j] = binaerzahlen[i];
                    j++;
                }
            }

            for (int i = 0; i < bin.Length; i++)
            {
                while (bin[i].Length < 15)
                    bin[i] = "0" + bin[i];
            }
        }

        public void ButtonnummernUmrechnen3()
        {
            Buttonnummern = new int[18];
            ButtonnummernReverse = new int[Welt.Buttonanzahl];
            int j = 0;
            for (int i = 0; i < Welt.Zeilenanzahl * Welt.Spaltenanzahl; i++) // durchläuft die hintereinander hinterlegten Buttons
            {

                if (Spielfeld[i] == true && j < 18) // schaut nach, ob sich auf der Schaltfläche ein Button befindet
                {
                    Buttonnummern[j] = i;
                    ButtonnummernReverse[i] = j;
                    j++;
                }
            }
        }
        public void MatrixErzeugen3(int i)
        {
            ButtonnummernUmrechnen3();
            MatrixAufbauen();
        }

        public void knotenErzeugen3()
        {
            knotenErzeugen();
        }

        public void solve3()
        {
            solve();
        }

        public void LoesungAnzeigen3(int i)
        {
            LoesungAnzeigen(i);
        }
        #endregion
    }
}
