/*
 * Starts a solve on the start button, or, while one is running, raises the Stop flag instead. The
 * count of set fields, AnzahlGesetzterFelder, selects both the solver and the display routine, one
 * for each multiple of 6 from 12 to 90. sortstring ranks the 1 digits in one 15-character row of
 * bin. Dispose releases the designer components.
 */
using System;
using System.Windows.Forms;
namespace Tetra
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// For each of positions 0 to 14 that holds 1, the result gets that digit's rank among the
        /// row's 1s; other positions stay 0. Example: a row starting "1011" followed by zeros gives
        /// s[0]=1, s[2]=2, s[3]=3.
        /// </summary>
        public int[] sortstring(int i)
        {
            int j;
            int[] s=new int[15];

            // Ranks start at 1, so a 0 in the result marks a position without a 1.
            j=1;
            for (int n=0;n<=14;n++)
            {
                // Each character goes through ToString and Convert.ToInt32, so a non-digit throws
                // FormatException and a row shorter than 15 characters throws
                // IndexOutOfRangeException.
                if (Convert.ToInt32(bin[i][n].ToString ())==1)
                {
                    s[n]=j;
                    j++;
                }
            }            
            return s;
        }
        public void angezeigenLoesung(int i)
        {
            // A count missing from these cases shows nothing.
            switch (AnzahlGesetzterFelder)
            {
                case 90:
                    {LoesungAnzeigen(i);break;}
                case 84:
                    {LoesungAnzeigen14(i);break;}
                case 78:
                    {LoesungAnzeigen13(i);break;}
                case 72:
                    {LoesungAnzeigen12(i);break;}
                case 66:
                    {LoesungAnzeigen11(i);break;}
                case 60:
                    {LoesungAnzeigen10(i);break;}
                case 54:
                    {LoesungAnzeigen9(i);break;}
                case 48:
                    {LoesungAnzeigen8(i);break;}
                case 42:
                    {LoesungAnzeigen7(i);break;}
                case 36:
                    {LoesungAnzeigen6(i);break;}
                case 30:
                    {LoesungAnzeigen5(i);break;}
                case 24:
                    {LoesungAnzeigen4(i);break;}
                case 18:
                    {LoesungAnzeigen3(i);break;}
                case 12:
                    {LoesungAnzeigen2(i);break;}
            }
            
          

        }
        private void btnStart_Click(object sender, EventArgs e)
        {
            // LoesenIstFertig decides the click's meaning: start a new solve when true, request a
            // stop otherwise.
            if (LoesenIstFertig)
            {
                // Stop is cleared first so a stop request left over from an earlier run does not
                // affect this one.
                Stop = false ;

                // This mapping of counts to solvers matches the cases in angezeigenLoesung.
                if (AnzahlGesetzterFelder == 90)
                    LoesungErrechnen();
                else if (AnzahlGesetzterFelder == 84)
                    loesung14();
                else
                 if (AnzahlGesetzterFelder == 78)
                    loesung13();
                else
                     if (AnzahlGesetzterFelder == 72)
                    loesung12();
                else
                     if (AnzahlGesetzterFelder == 66)
                    loesung11();
                else
                     if (AnzahlGesetzterFelder == 60)
                    loesung10();
                else
                     if (AnzahlGesetzterFelder == 54)
                    loesung9();
                else
                     if (AnzahlGesetzterFelder == 48)
                    loesung8();
                else
                     if (AnzahlGesetzterFelder == 42)
                    loesung7();
                else
                     if (AnzahlGesetzterFelder == 36)
                    loesung6();
                else
                     if (AnzahlGesetzterFelder == 30)
                    loesung5();
                else
                     if (AnzahlGesetzterFelder == 24)
                    loesung4();
                else
                     if (AnzahlGesetzterFelder == 18)
                    loesung3();
                else
                     if (AnzahlGesetzterFelder == 12)
                    loesung2();
                else
                {
                    MessageBox.Show(" The number of fields set must be 90, 84, 78, 72, 66, 60 or 54 or 48 or 42 or 36 or 30 or 24 or 18 or 12!");
                    // After the message, clear2 runs.
                    clear2();
                }
                
            }
            else 
            {
                Stop = true ;
                lblGefundeneLoesungen.Text = "Please wait...";
                // DoEvents lets the label repaint; the click returns without waiting for the solve
                // to end.
                Application.DoEvents();
                return ;
                
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when disposing is true, not on a finalizer call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
