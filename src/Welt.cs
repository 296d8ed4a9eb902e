using System.Collections.Generic;
using System.Drawing;

namespace Tetra
{
    /// <summary>
    /// Das Spielfeld: 10 Zeilen aus je 10 Sechsecken zu 6 Dreiecken. Feld i ist Dreieck i % 6 des
    /// Sechsecks (i % 60) / 6 in Zeile i / 60; die Dreiecke laufen im Uhrzeigersinn, 0 oben rechts,
    /// und die ungeraden Zeilen sind um ein halbes Sechseck nach rechts versetzt.
    /// </summary>
    public static class Welt
    {
        public const int Buttonanzahl = 600;
        public const int Spaltenanzahl = 60;
        public const int Zeilenanzahl = 10;

        /// <summary>
        /// Die 15 Steine als Feldnummern, jeder so, wie er in einer Lösung der Beispielfigur 1
        /// liegt. Zeile p ist der Stein mit der Id p + 1.
        /// </summary>
        public static readonly int[,] Steine =
        {
            { 153, 154, 155, 204, 208, 209 },
            { 205, 211, 212, 213, 214, 215 },
            { 332, 337, 338, 339, 396, 401 },
            { 325, 333, 334, 335, 390, 391 },
            { 206, 270, 271, 272, 275, 280 },
            { 146, 147, 198, 199, 202, 203 },
            { 279, 330, 331, 336, 340, 341 },
            { 219, 276, 277, 278, 281, 286 },
            { 207, 264, 265, 273, 274, 324 },
            { 150, 151, 152, 159, 160, 210 },
            { 326, 385, 392, 393, 394, 395 },
            { 318, 319, 327, 328, 329, 384 },
            { 259, 260, 320, 321, 322, 323 },
            { 200, 201, 266, 267, 268, 269 },
            { 216, 217, 218, 220, 221, 287 }
        };

        // Die Ecken eines Sechsecks im Uhrzeigersinn ab der oberen, in den Gitterachsen (u, v)
        static readonly int[] EckeU = { 1, 1, 0, -1, -1, 0 };
        static readonly int[] EckeV = { -1, 0, 1, 1, 0, -1 };

        /// <summary>
        /// Zu jedem Schlüssel das Feld, das ihn hat.
        /// </summary>
        public static readonly Dictionary<Point, int> Felder = new Dictionary<Point, int>();

        static Welt()
        {
            for (int i = 0; i < Buttonanzahl; i++)
                Felder.Add(Schluessel(i), i);
        }

        /// <summary>
        /// Der Schlüssel eines Felds ist der dreifache Schwerpunkt seines Dreiecks in den
        /// Gitterachsen (u, v). Eine Drehung um 60 Grad macht aus (x, y) den Schlüssel (-y, x + y),
        /// eine Verschiebung addiert Vielfache von 3.
        /// </summary>
        public static Point Schluessel(int feld)
        {
            int k = feld % 6, h = feld % Spaltenanzahl / 6, r = feld / Spaltenanzahl;
            int u = h - 3 * r / 2, v = h + (3 * r + 1) / 2;
            return new Point(3 * u + EckeU[k] + EckeU[(k + 1) % 6], 3 * v + EckeV[k] + EckeV[(k + 1) % 6]);
        }
    }
}
