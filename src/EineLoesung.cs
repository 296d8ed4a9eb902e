namespace Tetra
{
    /// <summary>
    /// Eine Lösung: für jeden der 15 Steine seine Lage auf dem Spielfeld.
    /// </summary>
    public class EineLoesung
    {
        public Stein Stein1, Stein2, Stein3, Stein4, Stein5, Stein6, Stein7, Stein8,
            Stein9, Stein10, Stein11, Stein12, Stein13, Stein14, Stein15;

        public EineLoesung(Stein s1, Stein s2, Stein s3, Stein s4, Stein s5, Stein s6, Stein s7, Stein s8,
            Stein s9, Stein s10, Stein s11, Stein s12, Stein s13, Stein s14, Stein s15)
        {
            Stein1 = s1; Stein2 = s2; Stein3 = s3; Stein4 = s4; Stein5 = s5;
            Stein6 = s6; Stein7 = s7; Stein8 = s8; Stein9 = s9; Stein10 = s10;
            Stein11 = s11; Stein12 = s12; Stein13 = s13; Stein14 = s14; Stein15 = s15;
        }
    }
}
