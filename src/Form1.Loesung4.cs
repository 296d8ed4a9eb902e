/*
 * Runs the solve with four set bits. It resets the counters and buttons and builds bin from the
 * 1365 fifteen-character binary strings that have exactly four 1s. It then loops over them in
 * ascending order, building sortId, the mapping and the matrix, the nodes and a search for each.
 * Stop ends the loop after the current search. AnzahlLoesungen then chooses between one displayed
 * solution, the navigation buttons, or the no-solution message.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Timers;

namespace Tetra
{
    public partial class Form1 : Form
    {

        // Berechnung

        public void loesung4()
        {
            LoesenIstFertig = false;
            Suchtiefe = 0;
            btnVor.Visible = false;
            btnZurueck.Visible = false;

            // Initialisierung

            AnzahlLoesungen = 0;
            AngezeigteLoesung = 0;

            btnStart.Text = "STOP";
            btnStart.BackColor = Color.Yellow;
            lblGefundeneLoesungen.Text = "Solutions are calculated...";
            // Lets the window paint the yellow STOP button and the status text before the search
            // loop blocks message processing.
            System.Windows.Forms.Application.DoEvents();

            // A new 4-entry array replaces the one from any earlier run.
            LoesungenNode = new Node[4];
            
            nueberk4(); // Bildet die Reihenfolge des Auftretens der Kombinationen von Buttons als Binaerzahlen

            // Folgender Code wird für jede Binaerzahlenkombination ausgefuehrt
            
            for (int nummer_binaerzahl = 0; nummer_binaerzahl < bin.Length; nummer_binaerzahl++)
            {
                sortId = sortstring(nummer_binaerzahl); // liefert die Permuation der durchnumerierten Buttons um den array bin der binären Zahlen zu sortieren 
                MatrixErzeugen4(nummer_binaerzahl); // Erzeugt die Beziehungsmatrix
                knotenErzeugen4(); // Erzeugt die Reduktionskontakte (Loesungsvektoren)
                solve4(); // Loest die noch nicht geloesten Knoten
                // Checked only once solve4 has returned, so the running search always completes.
                if (Stop) break;
            }
            // Resetting Stop matters: left true, the next run would break after its first
            // combination.
            if (Stop) { Stop = false; btnStart.Text = "START"; }

            
            btnStart.BackColor = Color.Green;
            lblGefundeneLoesungen.Text = "Please wait...";
            System.Windows.Forms.Application.DoEvents();

            // Both display branches start at index 0, shown as "Solution 1 of N", because
            // AngezeigteLoesung was set to 0 at the start.
            if (AnzahlLoesungen == 1)
            {
                LoesungAnzeigen4(0);

                lblGefundeneLoesungen.Visible = true;
                lblGefundeneLoesungen.Text = "Solution " + (AngezeigteLoesung + 1).ToString() + " of " + AnzahlLoesungen.ToString();


            }
            else if (AnzahlLoesungen > 1)
            {
                btnVor.Visible = true;
                btnZurueck.Visible = true;
                
                lblGefundeneLoesungen.Visible = true;
                LoesungAnzeigen4(0);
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

        private void nueberk4()
        {
            bin = new string[1365]; // 15 über 4

            int i = 0;
            string[] zahlen10 = new string[32768];
            int n;
            // Base-2 conversion has no leading zeros, so 15 becomes 1111 and 0 becomes 0.
            for (n = 0; n < 32768; n++) zahlen10[n] = Convert.ToString(n, 2);
            int k;
            for (k = 0; k < zahlen10.Length; k++) if (zahlen10[k].Count(c => c == '1') == 4) // alle Zahlen zwischen 0 und 32767 ueberpruefen, ob sie genau 4 1en enthalten
                {
                    // Matches arrive in ascending order: first 15, later padded to
                    // 000000000001111, and last 30720, 111100000000000.
                    bin[i] = zahlen10[k];
                    i++;
                }
            int i2;
            for (i2 = 0; i2 < bin.Length; i2++) // Vorne "0" hinzufuegen, bis die Stringlaenge 15 betraegt
                while (bin[i2].Length < 15) bin[i2] = "0" + bin[i2];
        }

        public void ButtonnummernUmrechnen4()
        { // Kovertiert die Notation der Buttons
            Buttonnummern = new int[24];
            ButtonnummernReverse = new int[Welt.Buttonanzahl];
            int z = 0;
            for (int i = 0; i < Welt.Zeilenanzahl * Welt.Spaltenanzahl; i++)

                if (Spielfeld[i] == true) // Ist die Position besetzt...
                {
                    // z <= 23 keeps writes within the 24 slots of Buttonnummern. Further set cells
                    // are skipped and leave ButtonnummernReverse at 0.
                    if (z <= 23)
                    {
                        Buttonnummern[z] = i;
                        ButtonnummernReverse[i] = z;
                        z++;
                    }
                }
        }

        public void MatrixErzeugen4(int nummer_binaerzahl)
        {
            // The mapping is rebuilt before MatrixAufbauen on every pass, once for each
            // combination.
            ButtonnummernUmrechnen4();
            MatrixAufbauen();
        }

        public void knotenErzeugen4()
        {
            knotenErzeugen();
        }

        public void solve4()
        {
            solve();
        }

        public void LoesungAnzeigen4(int i)
        {
            LoesungAnzeigen(i);
        }
    }
}
