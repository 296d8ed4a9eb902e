namespace Tetra
{
    /// <summary>
    /// Ein Stein aus sechs Dreiecken. Id ist die Nummer des Steins (1 bis 15, 0 für keinen),
    /// ButtonW1 bis ButtonW6 sind die Nummern seiner Felder plus 1.
    /// </summary>
    public class Stein
    {
        public int Id;
        public int ButtonW1;
        public int ButtonW2;
        public int ButtonW3;
        public int ButtonW4;
        public int ButtonW5;
        public int ButtonW6;

        public Stein copy()
        {
            return (Stein)MemberwiseClone();
        }
    }
}
