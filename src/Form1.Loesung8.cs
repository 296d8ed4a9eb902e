/*
 * Searches for solutions of the current figure. loesung8 resets the UI and counters and has
 * nueberk8 fill bin. For each entry in bin it computes sortId, rebuilds the button mapping and
 * matrix, creates nodes and solves, and it leaves the loop once Stop is set. It then shows the
 * first solution, with navigation buttons if there is more than one, or a no-solution message.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace Tetra{
	public partial class Form1	:System.Windows.Forms.Form
	{
		public void loesung8()
			{
				// Application.DoEvents repaints the STOP button and label before the long loop;
				// the loop checks Stop only after each solve8 call.
				LoesenIstFertig=false;Suchtiefe=0;this.btnVor.Visible=false;this.btnZurueck.Visible=false;AnzahlLoesungen=0;AngezeigteLoesung=0;btnStart.Text="STOP";btnStart.BackColor=Color.Yellow;this.lblGefundeneLoesungen.Text="Solutions are calculated...";Application.DoEvents();
				LoesungenNode=new Node[8];
				nueberk8();
				for (int i=0;i<bin.Length;i++)
					{
						sortId=sortstring(i);
						MatrixErzeugen8(i);
						knotenErzeugen8();
						solve8();
						if (Stop)
							{
								break;
							}
					}
				if (Stop)
					{
						Stop=false;
						btnStart.Text="START";
					}
				btnStart.BackColor=Color.Green;this.lblGefundeneLoesungen.Text="Please wait...";Application.DoEvents();
				if (AnzahlLoesungen==1)
					{
						LoesungAnzeigen8(0);
						this.lblGefundeneLoesungen.Visible=true;
						this.lblGefundeneLoesungen.Text="Solution "+((AngezeigteLoesung)+1).ToString()+" of "+AnzahlLoesungen.ToString();
					}
				else
				if (AnzahlLoesungen>1)
					{this.btnVor.Visible=true;this.btnZurueck.Visible=true;this.lblGefundeneLoesungen.Visible=true;
						LoesungAnzeigen8(0);
						this.lblGefundeneLoesungen.Text="Solution "+((AngezeigteLoesung)+1).ToString()+" of "+AnzahlLoesungen.ToString();
					}
				else
					{this.lblGefundeneLoesungen.Visible=true;this.lblGefundeneLoesungen.Text="This Figure has no solution!";}
				LoesenIstFertig=true;btnStart.Text="START";btnStart.BackColor=Color.Green;
			}
		private void nueberk8()
			{
				// 6435 is the number of 15-bit values with exactly eight 1 bits (15 choose 8), so
				// the counter i fills bin exactly.
				bin=new string[6435];
				int i=0;//zähler
				string[] biner=new string[32768];
				for (int i1=0;i1<32768;i1++)
					{
						biner[i1]=Convert.ToString(i1,2);
					}
				for (int i1=0;i1<biner.Length;i1++)
					{
						if (biner[i1].Count(c => c == '1')==8)
							{
								bin[i]=biner[i1];
								i++;
							}
					}
				for ( i = 0; i < bin.Length; i++)
					{
						// Left-pads to 15 characters, e.g. 255 gives "11111111", which becomes
						// "000000011111111".
						while(bin[i].Length<15)
							{
								bin[i]="0"+bin[i];
							}
					}
			}
		public void ButtonnummernUmrechnen8()
			{
				Buttonnummern=new int[48];
				ButtonnummernReverse=new int[Welt.Buttonanzahl];
				int zähler=0;
				for (int i=0;i<Welt.Zeilenanzahl*Welt.Spaltenanzahl;i++)
					{
						// Maps at most 48 set cells of Spielfeld to consecutive slots and back;
						// unset cells keep a reverse value of 0.
						if (Spielfeld[i] && zähler<48)
							{
								Buttonnummern[zähler]=i;
								ButtonnummernReverse[i]=zähler;
								zähler++;
							}
					}
			}
		public void MatrixErzeugen8(int i)
			{
				ButtonnummernUmrechnen8();
				MatrixAufbauen();
			}
		public void knotenErzeugen8()
			{
				knotenErzeugen();
			}
		public void solve8()
			{
				solve();
			}
		public void LoesungAnzeigen8(int i)
			{
				LoesungAnzeigen(i);
			}
	}
}
