/*
 * Plain holder for a product's two unit names, Einheit and EinheitMeldung.
 */
namespace Inventur
{
    public class ProduktDatenTyp
    {
        public string Einheit;
        public string EinheitMeldung;
    }
}
