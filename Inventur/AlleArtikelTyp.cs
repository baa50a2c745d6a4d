using System;

namespace Inventur
{
    public class AlleArtikelTyp
    {
        // ID der Zeile in der Positionentabelle
        public int ZeilenID;

        /// <summary>
        /// ProduktID and Charge together identify a stock line.
        /// </summary>
        public int ProduktID;
        public string ProduktName;
        public string Einheit;
        public string EinheitMeldung;
        public double Packungsgroesse;

        public double PackungsgroesseMeldung;
        public string Charge;
        public DateTime AblaufDatum;

        /// <summary>
        /// Pairs with Datenquelle, which keeps the value as read from the file so re-sorting saves
        /// that value rather than a derived one.
        /// </summary>
        public double InventurMenge;
        //  origineller Wert aus der Datei-> Wert, der zu speichern ist, wenn neu sortiert wird
        public string Datenquelle;

        public DateTime InventurDatum;
        // Produkt, das der Rezepturposition zugewiesen wurde  -> Hier wird das oberste Produkt einer Rezeptur gespeichert.
        public int ParentProduktID;    // entspricht  rowPosition.ParentProduktID;

        public string Zulassung;

        public double Einkauf;

        public double Verbrauch;

        public double Faktor;
        public string Steuersatz;
    }
}
