/*
 * Plain data record with no logic, pairing a product with its parent product ID, units and package
 * sizes.
 */
namespace Inventur
{
    public class ParentProduktErmittelnTyp
    {
        // Parent bezogen auf Rezeptstrukturen
        public int ProduktID;
        public string ProduktName;
        public int ParentProduktID;
        public string Einheit;

        public string EinheitMeldung;
        public double Packungsgroesse;

        public double PackungsgroesseMeldung;
    }
}
