using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Tetra
{
    public partial class Form1 : Form
    {
        public void loesung9()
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
            LoesungenNode = new Node[9];
            nueberk9();
            for (int i = 0; i < bin.Length; i++)
            {
                sortId = sortstring(i);
                MatrixErzeugen9(i);
                knotenErzeugen9();
                solve9();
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
            if (AnzahlLoesungen == 1)
            {
                LoesungAnzeigen9(0);
                lblGefundeneLoesungen.Visible = true;
                lblGefundeneLoesungen.Text = "Solution " + (AngezeigteLoesung + 1) + " of " + AnzahlLoesungen;
            }
            else if (AnzahlLoesungen > 1)
            {
                btnVor.Visible = true;
                btnZurueck.Visible = true;
                lblGefundeneLoesungen.Visible = true;
                LoesungAnzeigen9(0);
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

        // 15 über 9 = 5005 Zeichenketten aus 15 Stellen mit genau neun '1'
        private void nueberk9()
        {
            bin = new string[5005];
            int j = 0;
            string[] zahlen = new string[32768];
            for (int i = 0; i < 32768; i++)
            {
                zahlen[i] = Convert.ToString(i, 2);
            }
            for (int i = 0; i < zahlen.Length; i++)
            {
                if (zahlen[i].Count(c => c == '1') == 9)
                {
                    bin[j] = zahlen[i];
                    j++;
                }
            }
            for (int i = 0; i < bin.Length; i++)
            {
                while (bin[i].Length < 15)
                {
                    bin[i] = "0" + bin[i];
                }
            }
        }

        public void ButtonnummernUmrechnen9()
        {
            Buttonnummern = new int[54];
            ButtonnummernReverse = new int[Welt.Buttonanzahl];
            int j = 0;
            for (int i = 0; i < Welt.Zeilenanzahl * Welt.Spaltenanzahl; i++)
            {
                if (Spielfeld[i] && j < 54)
                {
                    Buttonnummern[j] = i;
                    ButtonnummernReverse[i] = j;
                    j++;
                }
            }
        }

        public void MatrixErzeugen9(int i)
        {
            ButtonnummernUmrechnen9();
            MatrixAufbauen();
        }

        public void knotenErzeugen9()
        {
            knotenErzeugen();
        }

        public void solve9()
        {
            solve();
        }

        public void LoesungAnzeigen9(int i)
        {
            LoesungAnzeigen(i);
        }
    }
}
