namespace Tetra
{
    /// <summary>
    /// Knoten der Dancing Links: senkrecht und waagerecht im Kreis verkettet. Bei einem Spaltenkopf
    /// zählt row die Knoten seiner Spalte.
    /// </summary>
    public class Node
    {
        public Node left, right, top, bottom;
        public int row, col;

        public Node()
        {
            left = right = top = bottom = this;
        }

        /// <summary>
        /// Fügt unter diesem Knoten einen neuen Knoten derselben Spalte ein.
        /// </summary>
        public void insertbottom()
        {
            Node neu = new Node();
            neu.col = col;
            neu.top = this;
            neu.bottom = bottom;
            bottom.top = neu;
            bottom = neu;
        }

        /// <summary>
        /// Deckt die Spalte dieses Spaltenkopfs ab: sie und alle Zeilen, die sie enthält.
        /// </summary>
        public void remove(Node[] Header)
        {
            right.left = left;
            left.right = right;
            for (Node zeile = bottom; zeile != this; zeile = zeile.bottom)
                for (Node k = zeile.right; k != zeile; k = k.right)
                {
                    k.bottom.top = k.top;
                    k.top.bottom = k.bottom;
                    Header[k.col].row--;
                }
        }

        /// <summary>
        /// Nimmt remove in umgekehrter Reihenfolge zurück.
        /// </summary>
        public void restore(Node[] Header)
        {
            for (Node zeile = top; zeile != this; zeile = zeile.top)
                for (Node k = zeile.left; k != zeile; k = k.left)
                {
                    Header[k.col].row++;
                    k.bottom.top = k;
                    k.top.bottom = k;
                }
            right.left = this;
            left.right = this;
        }
    }
}
