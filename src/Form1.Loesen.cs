/*
 * Solves the piece-placement puzzle as an exact-cover search with dancing links, then stores and
 * shows the solutions it finds. LoesungErrechnen resets the UI and state, builds the 0/1 Matrix,
 * and calls knotenErzeugen to turn it into circular linked column and row lists hanging off
 * Header. It then runs solve, a recursive search that covers and restores columns and records one
 * row per level in LoesungenNode. Each time every column is covered, LoesungSpeichern converts the
 * chosen rows into Stein entries of Loesung. The shared fields Header, Matrix, LoesungenNode,
 * Suchtiefe and AnzahlLoesungen tie these steps together, so they must run in this order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tetra
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Ordnet jedem Spaltenkopf die Knoten doppelt verknüft zu
        /// </summary>
        public void knotenErzeugen()
        {
            // Header 0 is the root and headers 1 to 7N stand for matrix columns 0 to 7N - 1, so
            // matrix column n maps to Header[n + 1].
            int Spaltenzahl = 7 * LoesungenNode.Length;
            Header = new Node[Spaltenzahl + 1];
            // Holds the lowest node added so far in each column, so each new node of that column
            // is inserted directly below it.
            Node[] AktuellerKnoten = new Node[Spaltenzahl];
            int PositionRow = 0;
            // Die Header erhalten ihre Nummern
            for (int i = 0; i < Spaltenzahl + 1; i++)
            {
                Header[i] = new Node();
                Header[i].col = i;
            }
            // Die Header werden im Kreis verkettet
            Header[0].left = Header[Spaltenzahl];
            Header[Spaltenzahl].right = Header[0];
            for (int i = 0; i < Spaltenzahl; i++)
            {
                Header[i].right = Header[i + 1];
                Header[i + 1].left = Header[i];
            }
            // AktuellerKnoten ist so zu Anfang der Header der Spalte 1
            for (int i = 0; i < Spaltenzahl; i++)
            {
                AktuellerKnoten[i] = Header[i + 1];
            }
            for (int Zeilen = 0; Zeilen < AnzahlZeilen; Zeilen++)
            {
                int i = 0;
                // Collects the nodes of the current row in column order, so a row can hold at most
                // 16 ones.
                Node[] erhaelt_rechts = new Node[16];
                PositionRow = 0;

                for (int Spalten = 0; Spalten < Spaltenzahl; Spalten++)
                {
                    if (Matrix[Zeilen, Spalten] == 1)
                    {
                        AktuellerKnoten[Spalten].insertbottom();
                        AktuellerKnoten[Spalten] = AktuellerKnoten[Spalten].bottom;
                        AktuellerKnoten[Spalten].row = Zeilen;
                        erhaelt_rechts[i] = AktuellerKnoten[Spalten];
                        i++;
                        // The header's row field counts the nodes in its column, and
                        // GetShortestColumn reads this count to pick a column.
                        Header[Spalten + 1].row++;
                        PositionRow++;
                    }
                }
                // die eingefügten Knoten der Zeilen horizontal verketten
                for (int y = 0; y < PositionRow - 1; y++)
                {
                    erhaelt_rechts[y].right = erhaelt_rechts[y + 1];
                    erhaelt_rechts[y + 1].left = erhaelt_rechts[y];
                }
                // erste und letzte Zelle hoizontal verbinden
                erhaelt_rechts[0].left = erhaelt_rechts[PositionRow - 1];
                erhaelt_rechts[PositionRow - 1].right = erhaelt_rechts[0];
            }
        }

        public int GetShortestColumn(Node header)
        {
            int RetVal = 0;
            // Gives the root a large count so it can serve as the starting minimum when header is
            // Header[0].
            Header[0].row = 1000;
            int count = header.row;

            // The strict less-than keeps the leftmost column among equal counts; for counts 3, 1,
            // 1 the first column with 1 is returned.
            for (Node checker = header.right; checker != header; checker = checker.right)
            {
                // When header is Header[0], its row was just set to 1000, so this branch is not
                // taken for that call.
                if (header.row == 0)
                {
                    RetVal = 0;
                    break;
                }
                else if (checker.row < count)
                {
                    count = checker.row;
                    RetVal = checker.col;
                }
            }
            // Returns 0 when no column is left, because the loop body never runs, or when no count
            // is below the starting value.
            return RetVal;
        }

        public void solve()
        {
            // The root linking to itself means every column is covered, so the rows in
            // LoesungenNode form a full solution.
            if (Header[0].right == Header[0])
            {
                // Lösung speichern
                if (AnzahlLoesungen < Loesung.Length)
                {
                    // Solutions beyond the capacity of Loesung are still counted but not stored.
                    LoesungSpeichern(AnzahlLoesungen);
                }
                AnzahlLoesungen++;
                lblGefundeneLoesungen.Text = AnzahlLoesungen.ToString();
                // Lets pending window messages be processed, so the updated count shows while the
                // search is still running.
                Application.DoEvents();
            }
            // After a solution the root is empty and this returns 0, so the search goes back up
            // one level.
            if (GetShortestColumn(Header[0]) != 0)
            {

                // The state is unchanged since the check above, so this call returns the same
                // column.
                Node spaltenkopf = Header[GetShortestColumn(Header[0])];
                // The chosen column is covered before any of its rows is tried and is restored
                // only after all of them, at the end of this call.
                spaltenkopf.remove(Header);
                for (Node rows = spaltenkopf.bottom; rows != spaltenkopf; rows = rows.bottom)
                {
                    // This holds one row per search level. LoesungSpeichern reads one entry per
                    // piece of the search.
                    LoesungenNode[Suchtiefe] = rows;
                    Suchtiefe++;

                    // Columns are covered left to right and restored right to left below.
                    // Restoring must undo the removals in reverse order, or the links do not come
                    // back intact.
                    for (Node cols = rows.right; cols != rows; cols = cols.right)
                    {
                        Header[cols.col].remove(Header);
                    }
                    Application.DoEvents();
                    if (Stop)
                    {
                        // Returns at once without restoring the covered columns; LoesungErrechnen
                        // builds a new structure with knotenErzeugen on each run.
                        return;
                    }
                    // A column with a count of 0 is chosen first, and its empty row loop makes the
                    // call return at once, cutting off that branch.
                    solve();
                    // hier kommt man also wieder hin, wenn Header[0].right == Header[0] oder keine Spalte mehr gewählt werden kann
                    for (Node cols = rows.left; cols != rows; cols = cols.left)
                    {
                        Header[cols.col].restore(Header);
                    }
                    // Frees this level so the next row of the same column overwrites the same
                    // LoesungenNode entry.
                    Suchtiefe--;
                }
                spaltenkopf.restore(Header);
            }
        }

        public void LoesungErrechnen()
        {
            LoesenIstFertig = false;

            // Suchtiefe must start at 0 because solve uses it as the index into LoesungenNode.
            Suchtiefe = 0;
            btnVor.Visible = false;
            btnZurueck.Visible = false;
            AnzahlLoesungen = 0;
            AngezeigteLoesung = 0;
            btnStart.Text = "STOP";
            btnStart.BackColor = Color.Yellow;
            lblGefundeneLoesungen.Text = "Solutions are calculated...";
            Application.DoEvents();

            // Must be set before knotenErzeugen and LoesungSpeichern, which take the piece count
            // from its length: 15 pieces give 7 * 15 = 105 columns and 106 headers.
            LoesungenNode = new Node[15];


            MatrixErzeugen();
            knotenErzeugen();
            solve();

            // A stopped search keeps the solutions found so far, and they are displayed below like
            // those of a finished search.
            if (Stop)
            {
                Stop = false;
                btnStart.Text = "START";
            }
            lblGefundeneLoesungen.Text = "Please wait...";
            Application.DoEvents();

            // With exactly one solution the forward and back buttons stay hidden.
            if (AnzahlLoesungen == 1)
            {
                LoesungAnzeigen(0);
                lblGefundeneLoesungen.Visible = true;
                lblGefundeneLoesungen.Text = "Solution " + (AngezeigteLoesung + 1).ToString() + " of " + AnzahlLoesungen.ToString();
            }
            else if (AnzahlLoesungen > 1)
            {
                btnVor.Visible = true;
                btnZurueck.Visible = true;
                lblGefundeneLoesungen.Visible = true;
                LoesungAnzeigen(0);
                lblGefundeneLoesungen.Text = "Solution " + (AngezeigteLoesung + 1).ToString() + " of " + AnzahlLoesungen.ToString();
            }
            else
            {
                lblGefundeneLoesungen.Visible = true;
                lblGefundeneLoesungen.Text = "This Figure has no solution!";

            }
            LoesenIstFertig = true;
            btnStart.Text = "START";
            btnStart.BackColor = Color.Green;
        }

        /// <summary>
        /// diese Funktion speichert die Lösung nachdem jede Lösung gefunden wurde.
        /// </summary>
        public void LoesungSpeichern(int loesungsnummer)
        {
            // Shared by all pieces of this solution; its six slots hold the cell numbers of the
            // current row in column order.
            int[] buttonnummern = new int[6];

            Stein b1 = new Stein();
            Stein b2 = new Stein();
            Stein b3 = new Stein();
            Stein b4 = new Stein();
            Stein b5 = new Stein();
            Stein b6 = new Stein();
            Stein b7 = new Stein();
            Stein b8 = new Stein();
            Stein b9 = new Stein();
            Stein b10 = new Stein();
            Stein b11 = new Stein();
            Stein b12 = new Stein();
            Stein b13 = new Stein();
            Stein b14 = new Stein();
            Stein b15 = new Stein();

            // All 15 slots start with fresh Stein objects, so a piece whose Id matches no case
            // keeps its default values.
            Loesung[loesungsnummer] = new EineLoesung(b1, b2, b3, b4, b5
                , b6, b7, b8, b9, b10, b11, b12, b13, b14, b15);

            // Reads every entry of LoesungenNode, so it relies on the current solution having
            // filled all N search levels.
            int N = LoesungenNode.Length;
            for (int i = 0; i < N; i++)
            {
                Stein zwb = new Stein();
                int durchlaufen = 0;
                for (int steinnummern = 0; steinnummern < N; steinnummern++)
                {
                    // Columns 0 to N - 1 mark the piece. Id becomes the number (1 to 15) of the
                    // piece p in that column, sortId[p] = column + 1, and an Id of 0 matches no
                    // case below.
                    if (Matrix[LoesungenNode[i].row, steinnummern] == 1)
                    {
                        zwb.Id = Array.IndexOf(sortId, steinnummern + 1) + 1;
                    }
                }

                // Columns N to 7N - 1 are cells and map through Buttonnummern[0..6N - 1], plus 1.
                // With six slots in buttonnummern, a row may cover at most six cells.
                for (int feldspalte = N; feldspalte < 7 * N; feldspalte++)
                {
                    if (Matrix[LoesungenNode[i].row, feldspalte] == 1)
                    {
                        // For example, with N = 15 a one in column 20 stores Buttonnummern[5] + 1.
                        buttonnummern[durchlaufen] = Buttonnummern[feldspalte - N] + 1;
                        durchlaufen++;
                    }
                }
                zwb.ButtonW1 = buttonnummern[0];
                zwb.ButtonW2 = buttonnummern[1];
                zwb.ButtonW3 = buttonnummern[2];
                zwb.ButtonW4 = buttonnummern[3];
                zwb.ButtonW5 = buttonnummern[4];
                zwb.ButtonW6 = buttonnummern[5];

                // The piece number from the piece column selects which of the 15 slots receives a
                // copy of zwb.
                switch (zwb.Id)
                {
                    case 1:
                        Loesung[loesungsnummer].Stein1 = zwb.copy();
                        break;
                    case 2:
                        Loesung[loesungsnummer].Stein2 = zwb.copy();
                        break;
                    case 3:
                        Loesung[loesungsnummer].Stein3 = zwb.copy();
                        break;
                    case 4:
                        Loesung[loesungsnummer].Stein4 = zwb.copy();
                        break;
                    case 5:
                        Loesung[loesungsnummer].Stein5 = zwb.copy();
                        break;
                    case 6:
                        Loesung[loesungsnummer].Stein6 = zwb.copy();
                        break;
                    case 7:
                        Loesung[loesungsnummer].Stein7 = zwb.copy();
                        break;
                    case 8:
                        Loesung[loesungsnummer].Stein8 = zwb.copy();
                        break;
                    case 9:
                        Loesung[loesungsnummer].Stein9 = zwb.copy();
                        break;
                    case 10:
                        Loesung[loesungsnummer].Stein10 = zwb.copy();
                        break;
                    case 11:
                        Loesung[loesungsnummer].Stein11 = zwb.copy();
                        break;
                    case 12:
                        Loesung[loesungsnummer].Stein12 = zwb.copy();
                        break;
                    case 13:
                        Loesung[loesungsnummer].Stein13 = zwb.copy();
                        break;
                    case 14:
                        Loesung[loesungsnummer].Stein14 = zwb.copy();
                        break;
                    case 15:
                        Loesung[loesungsnummer].Stein15 = zwb.copy();
                        break;
                }
            }
        }

        public bool sindgleich(Stein Stein1, Stein Stein2)
        {
            // testet die Steine auf gleiche Buttonnummern
            bool gleich = true;
            // The six cell numbers of each piece are gathered into arrays so they can be sorted.
            int[] Buttonnummer1 = new int[] { Stein1.ButtonW1, Stein1.ButtonW2, Stein1.ButtonW3, Stein1.ButtonW4, Stein1.ButtonW5, Stein1.ButtonW6 };
            int[] Buttonnummer2 = new int[] { Stein2.ButtonW1, Stein2.ButtonW2, Stein2.ButtonW3, Stein2.ButtonW4, Stein2.ButtonW5, Stein2.ButtonW6 };

            // Sorting makes the comparison independent of order: cells 3, 1, 2 and 1, 2, 3 (with
            // equal remaining values) count as equal.
            Array.Sort(Buttonnummer1);
            Array.Sort(Buttonnummer2);

            // Both arrays always have six entries, so comparing them position by position covers
            // every cell, and the first difference stops the loop with false.
            for (int i = 0; i < Buttonnummer1.Length; i++)
            {
                if (Buttonnummer1[i] != Buttonnummer2[i])
                {
                    gleich = false;
                    break;
                }
            }

            return gleich;
        }
    }
}
