using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Tetra
{
    public partial class Form1 : Form
    {
        static readonly Color[] Steinfarben =
        {
            Color.Red, Color.Blue, Color.Yellow, Color.Green, Color.Orange,
            Color.Purple, Color.Cyan, Color.Magenta, Color.SaddleBrown, Color.Pink,
            Color.Lime, Color.Navy, Color.Olive, Color.Teal, Color.Gold
        };

        /// <summary>
        /// Matrix für alle 15 Steine: Stein p steht in Spalte p.
        /// </summary>
        public void MatrixErzeugen()
        {
            ButtonnummernUmrechnen();
            sortId = Enumerable.Range(1, 15).ToArray();
            MatrixAufbauen();
        }

        /// <summary>
        /// Eine Zeile für jede Lage eines gewählten Steins (sortId[p] != 0), gedreht und verschoben,
        /// die ganz in der Figur liegt; Lagen, die früheren desselben Steins gleichen, fallen weg.
        /// Mit N = LoesungenNode.Length steht Stein p in Spalte sortId[p] - 1 und Feld c in Spalte
        /// N + ButtonnummernReverse[c].
        /// </summary>
        public void MatrixAufbauen()
        {
            int N = LoesungenNode.Length;
            List<Stein> lagen = new List<Stein>();
            for (int p = 0; p < 15; p++)
            {
                if (sortId[p] == 0) continue;
                int ersteLage = lagen.Count;
                Point[] stein = new Point[6];
                for (int j = 0; j < 6; j++)
                    stein[j] = Welt.Schluessel(Welt.Steine[p, j]);
                for (int drehung = 0; drehung < 6; drehung++)
                {
                    int ersteDieserDrehung = lagen.Count;
                    for (int j = 0; j < 6; j++)
                        stein[j] = new Point(-stein[j].Y, stein[j].X + stein[j].Y);
                    // Das erste Dreieck des Steins kommt auf ein Feld der Figur derselben Art
                    foreach (int feld in Buttonnummern)
                    {
                        Point ziel = Welt.Schluessel(feld);
                        int dx = ziel.X - stein[0].X, dy = ziel.Y - stein[0].Y;
                        if (dx % 3 != 0 || dy % 3 != 0) continue;
                        int[] w = new int[6];
                        bool aufDemFeld = true;
                        for (int j = 0; j < 6 && aufDemFeld; j++)
                            aufDemFeld = Welt.Felder.TryGetValue(new Point(stein[j].X + dx, stein[j].Y + dy), out w[j]);
                        if (!aufDemFeld) continue;
                        Stein lage = new Stein { Id = p + 1, ButtonW1 = w[0] + 1, ButtonW2 = w[1] + 1, ButtonW3 = w[2] + 1,
                            ButtonW4 = w[3] + 1, ButtonW5 = w[4] + 1, ButtonW6 = w[5] + 1 };
                        if (!SteinIstInFigur(lage)) continue;
                        // Gleicht die erste Lage einer Drehung einer früheren, so hat die Drehung
                        // dieselbe Form wie eine frühere, und alle ihre Lagen gab es schon.
                        if (lagen.Count == ersteDieserDrehung && lagen.FindIndex(ersteLage, frueher => sindgleich(frueher, lage)) >= 0)
                            break;
                        lagen.Add(lage);
                    }
                }
            }

            AnzahlZeilen = lagen.Count;
            Matrix = new int[AnzahlZeilen, 7 * N];
            for (int z = 0; z < AnzahlZeilen; z++)
            {
                Stein lage = lagen[z];
                Matrix[z, sortId[lage.Id - 1] - 1] = 1;
                foreach (int w in new[] { lage.ButtonW1, lage.ButtonW2, lage.ButtonW3, lage.ButtonW4, lage.ButtonW5, lage.ButtonW6 })
                    Matrix[z, N + ButtonnummernReverse[w - 1]] = 1;
            }
        }

        /// <summary>
        /// Malt jeden Stein der Lösung i in seiner Farbe; ein leerer Platz (Id 0) bleibt aus.
        /// </summary>
        public void LoesungAnzeigen(int i)
        {
            EineLoesung l = Loesung[i];
            foreach (Stein stein in new[] { l.Stein1, l.Stein2, l.Stein3, l.Stein4, l.Stein5, l.Stein6, l.Stein7, l.Stein8,
                l.Stein9, l.Stein10, l.Stein11, l.Stein12, l.Stein13, l.Stein14, l.Stein15 })
                if (stein.Id != 0)
                    foreach (int w in new[] { stein.ButtonW1, stein.ButtonW2, stein.ButtonW3, stein.ButtonW4, stein.ButtonW5, stein.ButtonW6 })
                        Feldbuttons[w - 1].BackColor = Steinfarben[stein.Id - 1];
        }
    }
}
