/*
 * Declares StierTyp, a data holder of seven public fields with no behavior.
 */
namespace LansaRio
{
    public class StierTyp
    {
        public bool SpermVital;
        public decimal Preis;
        public int Gesext;
        public string LOM14;
        public string LOM15;
        public string Rasse;
        public string StierName;
    }
}
