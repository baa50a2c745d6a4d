using System;

namespace Inventur
{
    public class GeschichteListeTyp
    {
        // Ein Ereignis in der Geschichte einer Charge: Inventur, Einkauf, unverrechnet, abgerechnet
        public DateTime Zeitpunkt;
        public decimal Menge;
        public decimal MengeMeldung;
        public string Typ;
        public int ID;
        public int ProduktID;
        public string Einheit;
        public string EinheitMeldung;
    }
}
