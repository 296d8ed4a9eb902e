/*
 * Tests of the solving side of Form1. Each test starts a fresh form through Hilfe and sets cells,
 * either by clicking cell buttons or by loading an example figure. It then clicks START and checks
 * the result label, the cell colours and the form's public state. One test stops a running search
 * from a WinForms timer. Another test skips the search: it fills sortId with a single piece and
 * calls ButtonnummernUmrechnen before MatrixAufbauen, so the matrix rows for that piece can be
 * counted.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tetra.Tests
{
    public class LoesenTests
    {
        static string Anzeige(Form1 form)
        {
            return Hilfe.Feld<Label>(form, "lblGefundeneLoesungen").Text;
        }

        static Color[] Farben(Form1 form)
        {
            return Hilfe.Feld<Button[]>(form, "Feldbuttons").Select(b => b.BackColor).ToArray();
        }

        [Theory]
        [InlineData("btnFigur4", "Solution 1 of 6")]
        [InlineData("btnFigur6", "Solution 1 of 492")]
        public void Start_findet_alle_Loesungen(string figur, string erwartet)
        {
            using (var form = Hilfe.Starten())
            {
                Hilfe.Klick(form, figur);
                Color gesetzt = Farben(form)[form.Spielfeld.ToList().IndexOf(true)];
                Hilfe.Klick(form, "btnStart");
                Assert.Equal(erwartet, Anzeige(form));
                // After the search ends, the button has to read START again.
                Assert.Equal("START", Hilfe.Feld<Button>(form, "btnStart").Text);
                Assert.True(form.LoesenIstFertig);
                // every cell of the figure shows the colour of a piece
                Color[] farben = Farben(form);
                // Only the indices 0 to 599 whose Spielfeld entry is true are checked.
                Assert.All(Enumerable.Range(0, 600).Where(i => form.Spielfeld[i]), i => Assert.NotEqual(gesetzt, farben[i]));
            }
        }

        [Fact]
        public void Zwei_Steine_zeigen_ihre_eigenen_Farben()
        {
            // Two separate six-cell pieces. The test expects pieces 14 and 15 to get
            // Steinfarben[13] and [14], so the colour index is the piece number minus one.
            int[] stein14 = { 200, 201, 266, 267, 268, 269 };
            int[] stein15 = { 216, 217, 218, 220, 221, 287 };
            using (var form = Hilfe.Starten())
            {
                Hilfe.FelderKlicken(form, stein14.Concat(stein15).ToArray());
                Hilfe.Klick(form, "btnStart");
                Assert.Equal("Solution 1 of 1", Anzeige(form));
                // Steinfarben is a private static field, so it is read with NonPublic | Static and
                // a null target.
                var steinfarben = (Color[])typeof(Form1).GetField("Steinfarben", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Color[] farben = Farben(form);
                Assert.All(stein14, i => Assert.Equal(steinfarben[13], farben[i]));
                Assert.All(stein15, i => Assert.Equal(steinfarben[14], farben[i]));
            }
        }

        [Fact]
        public void Drei_ganze_Sechsecke_haben_keine_Loesung()
        {
            using (var form = Hilfe.Starten())
            {
                // Sets cells 0–5, 24–29 and 300–305, which is 18 cells in all. The search must
                // still end with the no-solution text and a hidden Next button.
                Hilfe.FelderKlicken(form, Enumerable.Range(0, 6).Concat(Enumerable.Range(24, 6)).Concat(Enumerable.Range(300, 6)).ToArray());
                Hilfe.Klick(form, "btnStart");
                Assert.Equal("This Figure has no solution!", Anzeige(form));
                Assert.False(Hilfe.Feld<Button>(form, "btnVor").Visible);
            }
        }

        [Fact]
        public void Start_mit_falscher_Anzahl_meldet_sich_und_malt_neu()
        {
            using (var form = Hilfe.Starten())
            {
                // Sets 13 cells, which the start check turns away with the message.
                Hilfe.FelderKlicken(form, Enumerable.Range(0, 13).ToArray());
                Color[] vorher = Farben(form);
                string meldung = null;
                // Exactly one dialog must come up. Meldung reads its text and closes it, and only
                // then does the START click return.
                Assert.Equal(1, Hilfe.MitDialogen(() => Hilfe.Klick(form, "btnStart"), m => meldung = Hilfe.Meldung(m)));
                Assert.StartsWith(" The number of fields set must be 90", meldung);
                // The refused start must leave every cell colour and the solution count as they
                // were.
                Assert.Equal(vorher, Farben(form));
                Assert.Equal(0, form.AnzahlLoesungen);
            }
        }

        [Fact]
        public void Stop_beendet_die_Suche_und_laesst_die_Loesungen_blaettern()
        {
            using (var form = Hilfe.Starten())
            {
                Hilfe.Klick(form, "btnFigur3");
                // This WinForms timer ticks on the UI thread. It can only fire while the search
                // started below lets messages through.
                var timer = new Timer { Interval = 20 };
                timer.Tick += (s, e) =>
                {
                    // Waits for at least three solutions, then stops itself so that START is
                    // clicked a second time only once.
                    if (form.AnzahlLoesungen < 3) return;
                    timer.Stop();
                    Hilfe.Klick(form, "btnStart");
                };
                timer.Start();
                Hilfe.Klick(form, "btnStart");
                timer.Dispose();
                Assert.InRange(form.AnzahlLoesungen, 3, 1547);
                // After stopping, the label shows the first of the solutions found so far.
                Assert.Equal("Solution 1 of " + form.AnzahlLoesungen, Anzeige(form));
                Assert.Equal("START", Hilfe.Feld<Button>(form, "btnStart").Text);
                Hilfe.Klick(form, "btnVor");
                Assert.Equal("Solution 2 of " + form.AnzahlLoesungen, Anzeige(form));
            }
        }

        [Fact]
        public void Blaettern_wechselt_die_Loesung_und_bleibt_an_den_Enden_stehen()
        {
            using (var form = Hilfe.Starten())
            {
                Hilfe.Klick(form, "btnFigur4");
                Hilfe.Klick(form, "btnStart");
                Color[] erste = Farben(form);
                // Back on the first solution keeps it at 1.
                Hilfe.Klick(form, "btnZurueck");
                Assert.Equal("Solution 1 of 6", Anzeige(form));
                Hilfe.Klick(form, "btnVor");
                Assert.Equal("Solution 2 of 6", Anzeige(form));
                Assert.NotEqual(erste, Farben(form));
                // From solution 2, five Next clicks would reach 7, but the display stops at 6.
                // Five Back clicks then go from 6 down to 1.
                for (int i = 0; i < 5; i++) Hilfe.Klick(form, "btnVor");
                Assert.Equal("Solution 6 of 6", Anzeige(form));
                for (int i = 0; i < 5; i++) Hilfe.Klick(form, "btnZurueck");
                Assert.Equal("Solution 1 of 6", Anzeige(form));
                Assert.Equal(erste, Farben(form));
                // more found than the 1000 stored: Next stops at the last stored one
                for (int i = 6; i < form.Loesung.Length; i++) form.Loesung[i] = form.Loesung[i % 6];
                form.AnzahlLoesungen = 1548;
                form.AngezeigteLoesung = 998;
                Hilfe.Klick(form, "btnVor");
                Hilfe.Klick(form, "btnVor");
                // Two Next clicks starting from 998 end at the last stored solution, 1000,
                // although 1548 are counted.
                Assert.Equal("Solution 1000 of 1548", Anzeige(form));
                Hilfe.Klick(form, "btnZurueck");
                Assert.Equal("Solution 999 of 1548", Anzeige(form));
            }
        }

        /// <summary>
        /// Rows of the matrix for one piece alone on a six-cell figure.
        /// </summary>
        static int Lagen(int[] figur, int stein)
        {
            using (var form = Hilfe.Starten())
            {
                Hilfe.FelderKlicken(form, figur);
                // A one-element solution array and a sortId with only the tested piece set to 1
                // limit the matrix to that single piece.
                form.LoesungenNode = new Node[1];
                form.sortId = new int[15];
                form.sortId[stein - 1] = 1;
                form.ButtonnummernUmrechnen();
                form.MatrixAufbauen();
                if (form.AnzahlZeilen == 1)
                    Assert.Equal(7, Enumerable.Range(0, 7).Sum(s => form.Matrix[0, s]));
                return form.AnzahlZeilen;
            }
        }

        [Fact]
        public void Lagen_drehen_aber_spiegeln_nicht_und_zaehlen_gleiche_einmal()
        {
            // piece 1 turned by 60 degrees
            Assert.Equal(1, Lagen(new[] { 374, 375, 380, 381, 432, 437 }, 1));
            // the mirror image of piece 2 is piece 10, not piece 2
            int[] spiegelbild = { 373, 374, 375, 381, 382, 437 };
            // Zero rows here show that mirrored placements are not generated for piece 2.
            Assert.Equal(0, Lagen(spiegelbild, 2));
            Assert.Equal(1, Lagen(spiegelbild, 10));
            // piece 8 looks the same turned by 180 degrees
            Assert.Equal(1, Lagen(new[] { 219, 276, 277, 278, 281, 286 }, 8));
            // one cell short of the figure
            Assert.Equal(0, Lagen(new[] { 374, 375, 380, 381, 432, 438 }, 1));
        }
    }
}
