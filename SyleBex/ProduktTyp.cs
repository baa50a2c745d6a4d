/*
 * Product record filled by the Produkte lookups. Gefunden marks a matched article,
 * NeueWerteGefunden marks values newly taken from the files, and unset fields keep their default
 * values.
 */
using System;

namespace SyleBex
{
    public class ProduktTyp
    {
        public bool Gefunden;
        public bool NeueWerteGefunden;

        public Int32 ID;

        public int PharmaZentralnummer;
        public decimal Preis;
        public decimal PreisOhneUmsatzsteuer;
        public decimal Steuer;
        public string Bezeichnung;
        public string Einheit;
        public string MeldeEinheit;
        public decimal Packungsgroesse;

        public string JacobyNummer;
        public string RichterNummerNeu;
        public string Zulassung;
    }
}
