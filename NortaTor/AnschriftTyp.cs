/*
 * Holds one person's address and billing data as public fields, filled by AnschriftErstellen. It
 * carries the raw Namensliste name and address, the parts split from them (Anrede, titles,
 * Vorname, FamName, PLZ, Ort, Strasse, Hofname), the salutation and combined forms, and contact,
 * tax and bank fields copied from the record.
 */
using System;

namespace NortaTor
{
    public class AnschriftTyp
    {
        public int PersonenID;
        public string Anrede;
        public string Vorname;
        public string GanzeAnrede;
        public string GanzerName;
        public string NamenZusatzZeile;
        public string Hofname;
        public string Adresse;
        public string PLZOrt;
        public string Sehr_geehr;
        public string Titel;
        public string FamName;
        public string TitelOben;
        public string EMail;
        public bool EMailRechnung;
        public string Telefon;
        public bool Du;
        public string PLZ;
        public string Ort;
        public string Strasse;
        public string OriginalNamen;
        public string OriginalAdresse;
        public string HomePage;
        public string Bemerkung;
        public string Betriebsnummer;
        public string UIDNummer;
        public bool UmsatzsteuerPauschaliert;
        /// <summary>
        /// Keeps the raw KeinMail column value; a non-zero value also makes AnschriftErstellen
        /// leave EMail empty.
        /// </summary>
        public short keinMail;
        public bool AlternativesRechnungsformular;
        public bool UstFreiVerrechnen;
        public string RechnungsName;
        public bool AlternativesQuittungsformular;
        public string IBAN;
        public string BIC;
        /// <summary>
        /// AnschriftErstellen sets neither Bemerkung nor GeburtsDatum, so both keep their defaults
        /// there.
        /// </summary>
        public DateTime GeburtsDatum;
        public string Steuernummer;
        public bool bolKeineAufteilungBeimNamen;
        public string KundenNummer;
        /// <summary>
        /// Empty when the address has no listed prefix; it stays null only on the early return for
        /// ID 0.
        /// </summary>
        public string Land;
    }
}
// .END
