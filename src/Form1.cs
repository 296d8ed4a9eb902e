/*
 * Handles the editing side of the puzzle window: it reads and writes the grid of cells held in the
 * shared bool array Spielfeld, keeps AnzahlGesetzterFelder and its label in step with that array,
 * and lets the user move through found solutions. Grids arrive from .tet files, from eight
 * built-in preset strings or from shifting the current grid. All of them pass through the same
 * pattern: rebuild Spielfeld, recount, update the label colour, then call clear2. Every menu and
 * button handler here does nothing unless LoesenIstFertig is true, so no input changes the grid or
 * the shown solution while that flag is false.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace Tetra
{
    public partial class Form1 : Form // Initialisierung der Form, die alle Elemente enthält
    {
        /// <summary>
        /// Recounts the set cells from scratch instead of adjusting the old count, so it is correct
        /// after any change to Spielfeld. The label and the start button turn green only for a
        /// multiple of 6 from 12 to 90. For example, 24 gives green, while 25, 6 and 96 all give
        /// dark red.
        /// </summary>
        public void FelderZaehlen()
        {
            AnzahlGesetzterFelder = 0;
            for (int i = 0; i < Welt.Buttonanzahl; i++)
                if (Spielfeld[i]) AnzahlGesetzterFelder++;
            lblGesetzteFelder.Text = AnzahlGesetzterFelder.ToString();
            // The fourteen values listed are 12, 18, … 90, every multiple of 6 in that range.
            if (AnzahlGesetzterFelder == 90 || AnzahlGesetzterFelder == 84 || AnzahlGesetzterFelder == 78 ||
                AnzahlGesetzterFelder == 72 || AnzahlGesetzterFelder == 66 || AnzahlGesetzterFelder == 60 ||
                AnzahlGesetzterFelder == 54 || AnzahlGesetzterFelder == 48 || AnzahlGesetzterFelder == 42 ||
                AnzahlGesetzterFelder == 36 || AnzahlGesetzterFelder == 30 || AnzahlGesetzterFelder == 24 ||
                AnzahlGesetzterFelder == 18 || AnzahlGesetzterFelder == 12)
            {
                lblGesetzteFelder.ForeColor = Color.Green;
                btnStart.BackColor = Color.Green;
            }
            else
            {
                lblGesetzteFelder.ForeColor = Color.DarkRed;
                btnStart.BackColor = Color.DarkRed;
            }
        }

        public void SpeichernUnter() // Speichern unter
        {
            // Serialises the grid as one character per cell in index order, '1' for set and '0'
            // for empty. For example, cells true, false, true give "101".
            string Figur = "";
            for (int i = 0; i < Welt.Buttonanzahl; i++)
            {
                if (Spielfeld[i]) Figur += "1";
                else Figur += "0";
            }

            SaveFileDialog Speichern = new SaveFileDialog();
            Speichern.DefaultExt = "*.tet";
            Speichern.Filter = "TET Dateien|*.tet";
            // Nothing is written when the dialog is cancelled.
            if (Speichern.ShowDialog() == DialogResult.OK && Speichern.Filter.Length > 0)
            {
                // The CRLF appended here is what makes the file length Buttonanzahl + 2, the
                // length that Oeffnen checks.
                var SW = File.CreateText(Speichern.FileName);
                SW.Write(Figur + "\r\n");
                SW.Close();
            }
        }

        /// <summary>
        /// Loads a grid saved by SpeichernUnter. On a length mismatch only a message box is shown,
        /// and Spielfeld is left untouched.
        /// </summary>
        public void Oeffnen() // Öffnen
        {
            var Op = new OpenFileDialog();
            Op.DefaultExt = "*.tet";
            Op.Filter = "TET Dateien|*.tet";
            if (Op.ShowDialog() == DialogResult.OK)
            {
                string Figur = File.ReadAllText(Op.FileName);
                // SpeichernUnter writes one character per cell and then the two characters of
                // "\r\n". So only a file of exactly
                // Buttonanzahl + 2 characters is accepted, and a file of any other length is
                // rejected. The last two characters themselves are not checked.
                if (Figur.Length == Welt.Buttonanzahl + 2)
                {
                    // clear() runs before the loop, and AnzahlGesetzterFelder is then counted
                    // upward from whatever value clear() leaves it at.
                    clear();
                    for (int i = 0; i < Welt.Buttonanzahl; i++)
                    {
                        // Only the character '1' marks a cell as set. Any other character, such as
                        // '0' or a stray letter, leaves the cell empty.
                        if (Figur[i].ToString().Equals("1"))
                        {
                            Spielfeld[i] = true;
                            AnzahlGesetzterFelder++;
                        }
                        else Spielfeld[i] = false;
                    }
                    clear2();
                    lblGesetzteFelder.Text = AnzahlGesetzterFelder.ToString();
                    // Unlike FelderZaehlen, this colours only the label and leaves the start
                    // button as it is.
                    if (AnzahlGesetzterFelder == 90 || AnzahlGesetzterFelder == 84 || AnzahlGesetzterFelder == 78 ||
                        AnzahlGesetzterFelder == 72 || AnzahlGesetzterFelder == 66 || AnzahlGesetzterFelder == 90 ||
                        AnzahlGesetzterFelder == 60 || AnzahlGesetzterFelder == 54 || AnzahlGesetzterFelder == 48 ||
                        AnzahlGesetzterFelder == 42 || AnzahlGesetzterFelder == 36 || AnzahlGesetzterFelder == 30 ||
                        AnzahlGesetzterFelder == 24 || AnzahlGesetzterFelder == 18 || AnzahlGesetzterFelder == 12)
                        lblGesetzteFelder.ForeColor = Color.Green;
                    else
                        lblGesetzteFelder.ForeColor = Color.DarkRed;
                }
                else
                    MessageBox.Show("The file could not be opened!");
            }
        }

        /// <summary>
        /// Loads a preset grid from a string using the same per-cell rule as Oeffnen but without
        /// its length check. The string therefore needs at least Buttonanzahl characters, or
        /// indexing past its end throws IndexOutOfRangeException. Any characters beyond
        /// Buttonanzahl are ignored.
        /// </summary>
        public void beispielfigur(string figur)
        {
            clear();
            for (int i = 0; i < Welt.Buttonanzahl; i++)
            {
                if (figur[i].ToString().Equals("1"))
                {
                    Spielfeld[i] = true;
                    AnzahlGesetzterFelder++;
                }
                else Spielfeld[i] = false;
            }
            clear2();
            // Only the label colour is set here, following the same multiple-of-6 rule as
            // FelderZaehlen.
            lblGesetzteFelder.Text = AnzahlGesetzterFelder.ToString();
            if (AnzahlGesetzterFelder == 90 || AnzahlGesetzterFelder == 84 || AnzahlGesetzterFelder == 78 ||
                AnzahlGesetzterFelder == 72 || AnzahlGesetzterFelder == 66 || AnzahlGesetzterFelder == 60 ||
                AnzahlGesetzterFelder == 54 || AnzahlGesetzterFelder == 48 || AnzahlGesetzterFelder == 42 ||
                AnzahlGesetzterFelder == 36 || AnzahlGesetzterFelder == 30 || AnzahlGesetzterFelder == 24 ||
                AnzahlGesetzterFelder == 18 || AnzahlGesetzterFelder == 12)
                lblGesetzteFelder.ForeColor = Color.Green;
            else
                lblGesetzteFelder.ForeColor = Color.DarkRed;
        }

        // Mentüfelder
        private void öffnenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // clear2 is called again after Oeffnen, even though Oeffnen already calls it on a
            // successful load. So it also runs when the dialog was cancelled or the file was
            // rejected.
            if (LoesenIstFertig)
            {
                Oeffnen();
                clear2();
            }
        }

        private void SpeichernToolStripMenu_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig)
            {
                SpeichernUnter();
            }
        }

        private void hinweiseUndInformationenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig)
            {
                // ShowDialog is modal, so this handler returns only after the info window closes.
                var I = new Info();
                I.ShowDialog();
            }
        }

        private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig)
                Application.Exit();
        }

        private void btnZuruecksetzten_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig)
                clear();
        }

        /// <summary>
        /// Steps back one solution. AngezeigteLoesung is zero-based while the label counts from 1.
        /// For example, going from index 2 to index 1 shows "Solution 2 of N". At index 0 the click
        /// does nothing.
        /// </summary>
        private void btnZurueck_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig)
            {
                if (AngezeigteLoesung > 0)
                {
                    AngezeigteLoesung--;
                    angezeigenLoesung(AngezeigteLoesung);
                    lblGefundeneLoesungen.Text = "Solution " + (AngezeigteLoesung + 1).ToString() + " of " +
                                                 AnzahlLoesungen.ToString();
                    btnZurueck.Visible = true;
                    btnVor.Visible = true;
                }
            }
        }

        private void btnVor_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig)
            {
                // The last stored solution is the smaller of AnzahlLoesungen and Loesung.Length, less 1.
                // Forward stepping stops there and does nothing when no solutions exist.
                if (AngezeigteLoesung < Math.Min(AnzahlLoesungen, Loesung.Length) - 1 && AnzahlLoesungen != 0)
                {
                    AngezeigteLoesung++;
                    angezeigenLoesung(AngezeigteLoesung);
                    // The label shows the new index plus 1, but the total is AnzahlLoesungen even
                    // when Loesung holds fewer entries. For example, with AnzahlLoesungen 5 and
                    // Loesung.Length 3, stepping stops at "Solution 3 of 5".
                    lblGefundeneLoesungen.Text = "Solution " + (AngezeigteLoesung + 1).ToString() + " of " +
                                                 AnzahlLoesungen.ToString();
                    btnZurueck.Visible = true;
                    btnVor.Visible = true;
                }
            }
        }

        /// <summary>
        /// Each preset button hands a fixed string of '0' and '1' characters, one per cell in
        /// Spielfeld index order, to beispielfigur. Editing a preset means editing the character at
        /// the cell's index.
        /// </summary>
        private void btnFigur1_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig)
            {
                string figur =
                    "000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000001100111111000110000000000000000000000000000000000000111111111111111111111111000000000000000000000000000000000000011000111111111111111111000011000000000000000000000000000000111111111111111111111111000000000000000000000000000000000000000000110000111111100001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                beispielfigur(figur);
            }
        }

        private void btnFigur2_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig)
            {
                string figur =
                    "000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000110000000000000000000000000000000000000000000000000011110111111000000000000000000000000000000000000011110111111111111100111000000000000000000000000000000011000111111111111111111111111000000000000000000000000000000000000111001111111111111100111000000000000000000000000000000000000000000000000111001111111000000000000000000000000000000000000000000000000000000100001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                beispielfigur(figur);
            }
        }

        private void btnFigur3_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig)
            {
                string figur =
                    "000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000011110111111000000000000000000000000000000000000000000111111111111111111111111000000000000000000000000000000000000000000111111111111111111100111000000000000000000000000000000111111111111111111111111000000000000000000000000000000000000000000111001111111000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                beispielfigur(figur);
            }
        }

        private void btnFigur4_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig)
            {
                string figur =
                    "000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000001100000110000000000000000000000000000000000000000000000000111111111111000011000000000000000000000000000000000000111111111111111111000000000000000000000000000000000000000000111111111111111111000000000000000000000000000000000000111111111111111111000000000000000000000000000000000000000000011000111111111111000000000000000000000000000000000000000000110000100001000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                beispielfigur(figur);
            }
        }

        private void btnFigur5_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig)
            {
                string figur =
                    "000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000111111000000000000000000000000000000000000000000000000111111111111111111111111000000000000000000000000000000000000111111111111111111000000000000000000000000000000000000000000111111111111111111111111000000000000000000000000000000000000000000111111000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                beispielfigur(figur);
            }
        }

        private void btnFigur6_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig)
            {
                string figur =
                    "000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000111111111111000000000000000000000000000000000000000000000000111111111111111111000000000000000000000000000000000000000000111111111111000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                beispielfigur(figur);
            }
        }

        private void btnFigur7_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig)
            {
                string figur =
                    "000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000111111111111000000000000000000000000000000000000000000000000111111111111111111000000000000000000000000000000000000000000111111111111000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                beispielfigur(figur);
            }
        }

        private void btnFigur8_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig)
            {
                string figur =
                    "000000000000000000000000000000000010010010000000010110100000000001010100000000001111000000000000111000000000000110000000000000010000000000000110000000000000111000000000001111000000000001101100000000011001100000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                beispielfigur(figur);
            }
        }

        /// <summary>
        /// Shifts the whole grid up by two rows. Cell i takes the value from i + 2·Spaltenanzahl,
        /// so the top two rows are lost and the bottom two rows become empty. The temporary array
        /// is needed because an in-place copy would read cells that were already overwritten.
        /// </summary>
        private void btnoben_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig)
            {
                bool[] SpielfeldTemp = new bool[Welt.Buttonanzahl];

                // The loop stops 2·Spaltenanzahl before the end, which leaves the last two rows of
                // SpielfeldTemp at their default of false.
                for (int i = 0; i < Welt.Buttonanzahl - 2*Welt.Spaltenanzahl; i++)
                {
                    SpielfeldTemp[i] = Spielfeld[i + 2*Welt.Spaltenanzahl];
                }
                for (int i = 0; i < Welt.Buttonanzahl; i++)
                    Spielfeld[i] = SpielfeldTemp[i];

                // The count is rebuilt because cells shifted off the grid are dropped. Unlike
                // FelderZaehlen, the colours are not updated here.
                AnzahlGesetzterFelder = 0;
                for (int i = 0; i < Welt.Buttonanzahl; i++)
                    if (Spielfeld[i]) AnzahlGesetzterFelder++;
                lblGesetzteFelder.Text = AnzahlGesetzterFelder.ToString();
                clear2();
            }
        }


        /// <summary>
        /// Shifts the grid down by two rows, the mirror of btnoben_Click. The first two rows of
        /// SpielfeldTemp stay false, and the last two rows of the old grid fall off the end.
        /// </summary>
        private void btnunten_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig)
            {
                bool[] SpielfeldTemp = new bool[Welt.Buttonanzahl];
                for (int i = 2*Welt.Spaltenanzahl; i < Welt.Buttonanzahl; i++)
                {
                    SpielfeldTemp[i] = Spielfeld[i - 2*Welt.Spaltenanzahl];
                }
                for (int i = 0; i < Welt.Buttonanzahl; i++)
                    Spielfeld[i] = SpielfeldTemp[i];

                AnzahlGesetzterFelder = 0;
                for (int i = 0; i < Welt.Buttonanzahl; i++)
                    if (Spielfeld[i]) AnzahlGesetzterFelder++;
                lblGesetzteFelder.Text = AnzahlGesetzterFelder.ToString();
                clear2();
            }
        }

        /// <summary>
        /// Shifts every cell six columns to the left within its own row, using the temporary copy
        /// so no source is read after it has been overwritten.
        /// </summary>
        private void btnuntenlinks_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig)
            {
                bool[] SpielfeldTemp = new bool[Welt.Buttonanzahl];
                for (int i = 0; i < Welt.Buttonanzahl; i++)
                {
                    // Only cells with i % Spaltenanzahl greater than 5 move six cells left, so
                    // cells in the first six columns are discarded.
                    if (i % Welt.Spaltenanzahl > 5)
                    {
                        // Because the column is at least 6, i − 6 stays in the same row. For
                        // example, a cell in column 6 lands in column 0, and columns at the right
                        // edge become empty.
                        SpielfeldTemp[i - 6] = Spielfeld[i];
                    }
                }
                for (int i = 0; i < Welt.Buttonanzahl; i++)
                    Spielfeld[i] = SpielfeldTemp[i];

                AnzahlGesetzterFelder = 0;
                for (int i = 0; i < Welt.Buttonanzahl; i++)
                    if (Spielfeld[i]) AnzahlGesetzterFelder++;
                lblGesetzteFelder.Text = AnzahlGesetzterFelder.ToString();
                clear2();
            }
        }

        /// <summary>
        /// Shifts cells six columns to the right within their row. The check on (i + 6) %
        /// Spaltenanzahl keeps only targets whose column is 6 or more. So a cell whose target would
        /// wrap into the first six columns of the next row is dropped, rather than carried over
        /// into that row.
        /// </summary>
        private void btnuntenrechts_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig)
            {
                bool[] SpielfeldTemp = new bool[Welt.Buttonanzahl];
                // The loop bound stops one before the last index.
                for (int i = 0; i < Welt.Buttonanzahl-1; i++)
                {
                    if ((i + 6)%Welt.Spaltenanzahl != 0 && (i + 6)%Welt.Spaltenanzahl != 1 && (i + 6)%Welt.Spaltenanzahl != 2 &&
                        (i + 6)%Welt.Spaltenanzahl != 3 && (i + 6)%Welt.Spaltenanzahl != 4 && (i + 6)%Welt.Spaltenanzahl != 5)
                    {
                        SpielfeldTemp[i + 6] = Spielfeld[i];
                    }
                }
                for (int i = 0; i < Welt.Buttonanzahl; i++)
                    Spielfeld[i] = SpielfeldTemp[i];

                AnzahlGesetzterFelder = 0;
                for (int i = 0; i < Welt.Buttonanzahl; i++)
                    if (Spielfeld[i]) AnzahlGesetzterFelder++;
                lblGesetzteFelder.Text = AnzahlGesetzterFelder.ToString();
                clear2();
            }
        }

        /// <summary>
        /// Builds a two-way numbering of the set cells. Buttonnummern[k] is the grid index of the
        /// k-th set cell in index order, and ButtonnummernReverse[gridIndex] gives k back. For
        /// example, if only cells 3 and 7 are set, then Buttonnummern[0] = 3, Buttonnummern[1] = 7,
        /// ButtonnummernReverse[3] = 0 and ButtonnummernReverse[7] = 1.
        /// </summary>
        public void ButtonnummernUmrechnen()
        {
            Buttonnummern = new int[90];
            ButtonnummernReverse = new int[Welt.Buttonanzahl];
            int bcount = 0;
            // At most 90 set cells are numbered, because Buttonnummern has 90 slots and the guard
            // on bcount stops any further ones. Empty cells keep 0 in ButtonnummernReverse, the
            // same value as the first set cell.
            for (int i = 0; i < Welt.Zeilenanzahl*Welt.Spaltenanzahl; i++)
                if (Spielfeld[i] && bcount < 90)
                {
                    Buttonnummern[bcount] = i;
                    ButtonnummernReverse[i] = bcount;
                    bcount++;
                }
        }

        /// <summary>
        /// A Stein's six ButtonW values are one-based cell numbers, hence the −1. For example,
        /// ButtonW1 = 1 reads Spielfeld[0]. The result is true only when all six cells are set, and
        /// the &amp;&amp; chain stops at the first empty one.
        /// </summary>
        public bool SteinIstInFigur(Stein Stein)
        {
            return
                Spielfeld[Stein.ButtonW1 - 1] &&
                Spielfeld[Stein.ButtonW2 - 1] &&
                Spielfeld[Stein.ButtonW3 - 1] &&
                Spielfeld[Stein.ButtonW4 - 1] &&
                Spielfeld[Stein.ButtonW5 - 1] &&
                Spielfeld[Stein.ButtonW6 - 1];
        }
    }
}
