using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Tetra
{
    public partial class Form1 : Form
    {
        public bool[] Spielfeld = new bool[Welt.Buttonanzahl];
        public int AnzahlGesetzterFelder;
        public bool LoesenIstFertig = true;
        public bool Stop;
        public int AnzahlLoesungen;
        public int AngezeigteLoesung;
        public int Suchtiefe;
        public int[] Buttonnummern;
        public int[] ButtonnummernReverse;
        public Node[] Header;
        public int[,] Matrix;
        public int AnzahlZeilen;
        public Node[] LoesungenNode;
        public EineLoesung[] Loesung = new EineLoesung[1000];
        public string[] bin;
        public int[] sortId;

        Button[] Feldbuttons = new Button[Welt.Buttonanzahl];
        static readonly Color FarbeGesetzt = Color.Black;
        static readonly Color FarbeLeer = Color.Silver;

        /// <summary>
        /// Legt für jedes Feld einen Button in Form seines Dreiecks an. Unter Mono malt ein Button
        /// sein ganzes Rechteck, daher wird das Dreieck um seinen Schwerpunkt verkleinert, bis sich
        /// die Rechtecke nicht mehr überlappen.
        /// </summary>
        void SpielfeldErzeugen()
        {
            const float s = 28, verkleinert = 0.48f;
            float w = s * (float)Math.Sqrt(3);
            SuspendLayout();
            for (int i = 0; i < Welt.Buttonanzahl; i++)
            {
                int k = i % 6, h = i % Welt.Spaltenanzahl / 6, r = i / Welt.Spaltenanzahl;
                PointF mitte = new PointF(12 + w / 2 + w * h + r % 2 * w / 2, 36 + s + 1.5f * s * r);
                PointF[] ecken = { mitte, Ecke(mitte, s, k), Ecke(mitte, s, k + 1) };
                float sx = (ecken[0].X + ecken[1].X + ecken[2].X) / 3, sy = (ecken[0].Y + ecken[1].Y + ecken[2].Y) / 3;
                for (int j = 0; j < 3; j++)
                    ecken[j] = new PointF(sx + verkleinert * (ecken[j].X - sx), sy + verkleinert * (ecken[j].Y - sy));
                int links = (int)Math.Floor(Math.Min(ecken[0].X, Math.Min(ecken[1].X, ecken[2].X)));
                int oben = (int)Math.Floor(Math.Min(ecken[0].Y, Math.Min(ecken[1].Y, ecken[2].Y)));
                int rechts = (int)Math.Ceiling(Math.Max(ecken[0].X, Math.Max(ecken[1].X, ecken[2].X)));
                int unten = (int)Math.Ceiling(Math.Max(ecken[0].Y, Math.Max(ecken[1].Y, ecken[2].Y)));
                for (int j = 0; j < 3; j++)
                    ecken[j] = new PointF(ecken[j].X - links, ecken[j].Y - oben);

                Button b = new Button();
                b.Bounds = new Rectangle(links, oben, rechts - links, unten - oben);
                b.FlatStyle = FlatStyle.Flat;
                b.FlatAppearance.BorderSize = 0;
                b.BackColor = FarbeLeer;
                b.TabStop = false;
                b.Tag = i;
                GraphicsPath umriss = new GraphicsPath();
                umriss.AddPolygon(ecken);
                b.Region = new Region(umriss);
                b.Click += Feld_Click;
                Feldbuttons[i] = b;
            }
            Controls.AddRange(Feldbuttons);
            ResumeLayout();
        }

        // Ecke j eines spitzen Sechsecks, im Uhrzeigersinn ab der oberen
        static PointF Ecke(PointF mitte, float s, int j)
        {
            double winkel = (-90 + 60 * j) * Math.PI / 180;
            return new PointF(mitte.X + s * (float)Math.Cos(winkel), mitte.Y + s * (float)Math.Sin(winkel));
        }

        private void Feld_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig)
            {
                int i = (int)((Button)sender).Tag;
                Spielfeld[i] = !Spielfeld[i];
                clear2();
                FelderZaehlen();
            }
        }

        public void clear()
        {
            Spielfeld = new bool[Welt.Buttonanzahl];
            clear2();
            FelderZaehlen();
        }

        /// <summary>
        /// Malt das Spielfeld neu; eine angezeigte Lösung passt dann nicht mehr dazu.
        /// </summary>
        public void clear2()
        {
            for (int i = 0; i < Welt.Buttonanzahl; i++)
                Feldbuttons[i].BackColor = Spielfeld[i] ? FarbeGesetzt : FarbeLeer;
            btnVor.Visible = false;
            btnZurueck.Visible = false;
            lblGefundeneLoesungen.Text = "";
        }
    }
}
