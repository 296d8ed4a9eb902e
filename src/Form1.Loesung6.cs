/*
 * Runs a solving pass over the board: loesung6 resets counters and buttons, builds every 15-digit
 * binary string with exactly six 1s, then for each index into that list calls sortstring and
 * rebuilds the matrix, nodes and search, leaving the loop early once Stop is set. Afterwards it
 * shows the first solution, adds navigation buttons when several exist, or reports none. The
 * methods ending in 6 below nueberk6 only delegate to shared methods.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace Tetra {
	public partial class Form1: Form {
		public void loesung6() {
			LoesenIstFertig = false;
			Suchtiefe = 0;
			btnVor.Visible = false;
			btnZurueck.Visible = false;
			AnzahlLoesungen = 0;
			AngezeigteLoesung = 0;
			btnStart.Text = "STOP";
			btnStart.BackColor = Color.Yellow;
			lblGefundeneLoesungen.Text = "Solutions are calculated...";
			// Lets the label repaint and pending clicks run before the long loop.
			Application.DoEvents();
			LoesungenNode = new Node[6];
			nueberk6();
			for (int c = 0; c < bin.Length; c++) {
				sortId = sortstring(c);
				MatrixErzeugen6(c);
				knotenErzeugen6();
				solve6();
				if (Stop) {
					break;
				}
			}
			if (Stop) {
				// Clearing Stop keeps the next run from breaking out at once.
				Stop = false;
				btnStart.Text = "START";
			}
			btnStart.BackColor = Color.Green;
			lblGefundeneLoesungen.Text = "Please wait...";
			Application.DoEvents();
			if (AnzahlLoesungen == 1) {
				LoesungAnzeigen6(0);
				lblGefundeneLoesungen.Visible = true;
				lblGefundeneLoesungen.Text = "Solution " + (AngezeigteLoesung + 1) + " of " + AnzahlLoesungen;
			} else if (AnzahlLoesungen > 1) {
				btnVor.Visible = true;
				btnZurueck.Visible = true;
				lblGefundeneLoesungen.Visible = true;
				LoesungAnzeigen6(0);
				lblGefundeneLoesungen.Text = "Solution " + (AngezeigteLoesung + 1) + " of " + AnzahlLoesungen;
			} else {
				lblGefundeneLoesungen.Visible = true;
				lblGefundeneLoesungen.Text = "This Figure has no solution!";
			}
			LoesenIstFertig = true;
			btnStart.Text = "START";
			btnStart.BackColor = Color.Green;
		}
		private void nueberk6() {
			// 5005 equals C(15,6), so the strings below 32768 with six 1 bits fill this array
			// exactly; 63 becomes "000000000111111".
			bin = new string[5005];
			int anzahl = 0;
			string[] binaerzahlen = new string[32768];
			for (int i = 0; i < 32768; i++) {
				binaerzahlen[i] = Convert.ToString(i, 2);
			}
			for (int i = 0; i < binaerzahlen.Length; i++) {
				if (binaerzahlen[i].Count(c => c == '1') == 6) {
					bin[anzahl] = binaerzahlen[i];
					anzahl++;
				}
			}
			for (int i = 0; i < bin.Length; i++) {
				while (bin[i].Length < 15) {
					bin[i] = "0" + bin[i];
				}
			}
		}
		public void ButtonnummernUmrechnen6() {
			Buttonnummern = new int[36];
			ButtonnummernReverse = new int[Welt.Buttonanzahl];
			int tmp = 0;
			for (int i = 0; i < Welt.Zeilenanzahl * Welt.Spaltenanzahl; i++) {
				// Only the first 36 playable cells are mapped, and the rest keep reverse index 0.
				if (Spielfeld[i] && tmp < 36) {
					Buttonnummern[tmp] = i;
					ButtonnummernReverse[i] = tmp;
					tmp++;
				}
			}
		}
		public void MatrixErzeugen6(int c) {
			ButtonnummernUmrechnen6();
			MatrixAufbauen();
		}
		public void knotenErzeugen6() {
			knotenErzeugen();
		}
		public void solve6() {
			solve();
		}
		public void LoesungAnzeigen6(int i) {
			LoesungAnzeigen(i);
		}
	}
}
