/*
 * Tests of the board editing, file and menu parts of Form1. Each test starts a fresh form through
 * Hilfe.Starten and disposes it at the end. The tests cover the layout of the 600 cell buttons,
 * toggling cells, the counter colour, reset, the example figures, and moving the figure with the
 * four arrow buttons. File dialogs and message boxes are answered through Hilfe.MitDialogen while
 * the menu click that opened them is still running.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tetra.Tests
{
    public class SpielfeldTests
    {
        [Fact]
        public void Start_zeigt_Spielfeld_Knoepfe_und_Menue()
        {
            using (var form = Hilfe.Starten())
            {
                var felder = Hilfe.Feld<Button[]>(form, "Feldbuttons");
                Assert.Equal(600, felder.Length);
                // Each cell needs its own Region, so that the button is not drawn as a plain
                // rectangle.
                Assert.All(felder, f => Assert.True(f.Visible && f.Parent == form && f.Region != null));
                // Mono paints a button's whole rectangle, so no two cells may overlap
                int ueberlappend = 0;
                // Checks all 179,700 pairs of the 600 cells.
                for (int i = 0; i < felder.Length; i++)
                    for (int j = i + 1; j < felder.Length; j++)
                        if (felder[i].Bounds.IntersectsWith(felder[j].Bounds)) ueberlappend++;
                Assert.Equal(0, ueberlappend);
                // odd rows are shifted right by half a hexagon, a hexagon is six cells wide
                Assert.True(felder[60].Left > felder[0].Left && felder[60].Left < felder[6].Left);
                Assert.Equal("START", Hilfe.Feld<Button>(form, "btnStart").Text);
                Assert.Equal("0", Hilfe.Feld<Label>(form, "lblGesetzteFelder").Text);
                Assert.False(Hilfe.Feld<Button>(form, "btnVor").Visible);
                // The menu strip must have four top-level items.
                Assert.Equal(4, Hilfe.Feld<MenuStrip>(form, "menuStrip1").Items.Count);
            }
        }

        [Fact]
        public void Klick_setzt_und_loescht_ein_Feld()
        {
            using (var form = Hilfe.Starten())
            {
                var feld = Hilfe.Feld<Button[]>(form, "Feldbuttons")[200];
                // Remembers the empty colour, so that clearing the cell can be checked against it.
                Color leer = feld.BackColor;
                Hilfe.FelderKlicken(form, 200);
                Assert.True(form.Spielfeld[200]);
                Assert.NotEqual(leer, feld.BackColor);
                Assert.Equal("1", Hilfe.Feld<Label>(form, "lblGesetzteFelder").Text);
                Hilfe.FelderKlicken(form, 200);
                Assert.False(form.Spielfeld[200]);
                Assert.Equal(leer, feld.BackColor);
                Assert.Equal("0", Hilfe.Feld<Label>(form, "lblGesetzteFelder").Text);
            }
        }

        [Fact]
        public void Zaehler_ist_gruen_nur_fuer_ein_Vielfaches_von_6()
        {
            using (var form = Hilfe.Starten())
            {
                var zaehler = Hilfe.Feld<Label>(form, "lblGesetzteFelder");
                var start = Hilfe.Feld<Button>(form, "btnStart");
                // 11 cells leave the counter DarkRed. The 12th turns the counter and START green,
                // and the 13th turns both DarkRed again.
                Hilfe.FelderKlicken(form, Enumerable.Range(0, 11).ToArray());
                Assert.Equal(Color.DarkRed, zaehler.ForeColor);
                Hilfe.FelderKlicken(form, 11);
                Assert.Equal(Color.Green, zaehler.ForeColor);
                Assert.Equal(Color.Green, start.BackColor);
                Hilfe.FelderKlicken(form, 12);
                Assert.Equal(Color.DarkRed, zaehler.ForeColor);
                Assert.Equal(Color.DarkRed, start.BackColor);
            }
        }

        [Fact]
        public void Zuruecksetzen_leert_das_Spielfeld()
        {
            using (var form = Hilfe.Starten())
            {
                Hilfe.Klick(form, "btnFigur1");
                Hilfe.Klick(form, "btnZuruecksetzten");
                // Reset must clear every cell, the counter field and the label.
                Assert.DoesNotContain(true, form.Spielfeld);
                Assert.Equal(0, form.AnzahlGesetzterFelder);
                Assert.Equal("0", Hilfe.Feld<Label>(form, "lblGesetzteFelder").Text);
            }
        }

        [Fact]
        public void Beispielfiguren_laden_ihre_Felder()
        {
            using (var form = Hilfe.Starten())
            {
                var anzahl = Enumerable.Range(1, 8).Select(n =>
                {
                    Hilfe.Klick(form, "btnFigur" + n);
                    return form.AnzahlGesetzterFelder;
                });
                Assert.Equal(new[] { 90, 90, 90, 90, 78, 42, 42, 37 }, anzahl.ToArray());
                Assert.Equal("37", Hilfe.Feld<Label>(form, "lblGesetzteFelder").Text);
            }
        }

        [Fact]
        public void Figur_wandert_um_zwei_Zeilen_und_ein_Sechseck()
        {
            using (var form = Hilfe.Starten())
            {
                // With 60 cells per row, up subtracts 120 and down adds 120, which is two rows.
                // Here down-left goes from 200 to 194 and down-right back to 200.
                Hilfe.FelderKlicken(form, 200);
                Hilfe.Klick(form, "btnoben");
                Assert.True(form.Spielfeld[80]);
                Hilfe.Klick(form, "btnunten");
                Assert.True(form.Spielfeld[200]);
                Hilfe.Klick(form, "btnuntenlinks");
                Assert.True(form.Spielfeld[194]);
                Hilfe.Klick(form, "btnuntenrechts");
                Assert.True(form.Spielfeld[200]);
                Assert.Equal(1, form.AnzahlGesetzterFelder);
            }
        }

        /// <summary>
        /// Cell 59 minus 6 is 53 and stays. From cell 3, down-left would fall before the row and
        /// the cell is dropped. 59 plus 6 leaves row 0. 100 minus 120 and 500 plus 120 fall outside
        /// 0–599.
        /// </summary>
        [Theory]
        [InlineData("btnuntenlinks", 59, 53)]
        [InlineData("btnuntenlinks", 3, -1)]
        [InlineData("btnuntenrechts", 59, -1)]
        [InlineData("btnoben", 100, -1)]
        [InlineData("btnunten", 500, -1)]
        public void Am_Rand_faellt_ein_Feld_weg_oder_bleibt(string knopf, int feld, int ziel)
        {
            using (var form = Hilfe.Starten())
            {
                Hilfe.FelderKlicken(form, feld);
                Hilfe.Klick(form, knopf);
                Assert.Equal(ziel < 0 ? 0 : 1, form.AnzahlGesetzterFelder);
                if (ziel >= 0) Assert.True(form.Spielfeld[ziel]);
                int anzahl = form.AnzahlGesetzterFelder;
                // The label must follow the count, also when a cell is dropped.
                Assert.Equal(anzahl.ToString(), Hilfe.Feld<Label>(form, "lblGesetzteFelder").Text);
            }
        }

        [Fact]
        public void Gespeicherte_Figur_laesst_sich_wieder_oeffnen()
        {
            // A unique temporary path, deleted in the finally block even if an assertion fails.
            string pfad = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tet");
            try
            {
                using (var form = Hilfe.Starten())
                {
                    Hilfe.Klick(form, "btnFigur8");
                    bool[] figur = (bool[])form.Spielfeld.Clone();
                    Assert.Equal(1, Hilfe.MitDialogen(() => Hilfe.Klick(form, "SpeichernToolStripMenu"), d => Hilfe.DateiWaehlen(d, pfad)));
                    string inhalt = File.ReadAllText(pfad);
                    // 602 characters are the 600 cells plus the closing \r\n.
                    Assert.Equal(602, inhalt.Length);
                    Assert.EndsWith("\r\n", inhalt);

                    Hilfe.Klick(form, "btnZuruecksetzten");
                    // After the reset, opening the saved file must bring back exactly the same
                    // cells and the count of 37.
                    Assert.Equal(1, Hilfe.MitDialogen(() => Hilfe.Klick(form, "öffnenToolStripMenuItem"), d => Hilfe.DateiWaehlen(d, pfad)));
                    Assert.Equal(figur, form.Spielfeld);
                    Assert.Equal("37", Hilfe.Feld<Label>(form, "lblGesetzteFelder").Text);
                }
            }
            finally
            {
                File.Delete(pfad);
            }
        }

        [Fact]
        public void Datei_falscher_Laenge_wird_abgelehnt()
        {
            string pfad = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tet");
            // 601 characters ending in only \n, one short of a saved file.
            File.WriteAllText(pfad, new string('1', 600) + "\n");
            try
            {
                using (var form = Hilfe.Starten())
                {
                    Hilfe.Klick(form, "btnFigur6");
                    string meldung = null;
                    // Two dialogs are expected, the file dialog and then the error message. Their
                    // count is not asserted.
                    Hilfe.MitDialogen(() => Hilfe.Klick(form, "öffnenToolStripMenuItem"),
                        d => Hilfe.DateiWaehlen(d, pfad), m => meldung = Hilfe.Meldung(m));
                    Assert.Equal("The file could not be opened!", meldung);
                    // The rejected file must leave figure 6's 42 cells in place.
                    Assert.Equal(42, form.AnzahlGesetzterFelder);
                }
            }
            finally
            {
                File.Delete(pfad);
            }
        }

        [Fact]
        public void Hinweise_oeffnen_und_schliessen_sich_Beenden_schliesst_das_Fenster()
        {
            using (var form = Hilfe.Starten())
            {
                Form hinweise = null;
                Assert.Equal(1, Hilfe.MitDialogen(() => Hilfe.Klick(form, "hinweiseUndInformationenToolStripMenuItem"), d =>
                {
                    hinweise = d;
                    // Single also asserts that the info dialog has exactly one button, and
                    // clicking it must close the dialog.
                    d.Controls.OfType<Button>().Single().PerformClick();
                }));
                Assert.IsType<Info>(hinweise);
                Assert.False(hinweise.Visible);

                Hilfe.Klick(form, "beendenToolStripMenuItem");
                // Lets the pending close be processed before Visible is read.
                Application.DoEvents();
                Assert.False(form.Visible);
            }
        }
    }
}
