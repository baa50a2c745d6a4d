/*
 * Plain data holder for one invoice with date, number, total, four further amount fields,
 * recipient data and a type text; Gefunden starts false.
 */
using System;

namespace SyleBex
{
    public class RechnungsTyp
    {
        public bool Gefunden = false;

        public DateTime RechnungsDatum;

        public decimal Betrag;
        public decimal Betrag20;
        public decimal Betrag13;
        public decimal Betrag10;
        public decimal Betrag0;

        public int PersonenID;
        public string RechnungsNummer;
        public string EmpfaengerName;
        public string EmpfaengerAdresse;

        public string Typ;
    }
}
