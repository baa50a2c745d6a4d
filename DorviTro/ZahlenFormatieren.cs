using System;

namespace DorviTro

{
    class ZahlenFormatieren
    {
        // Methoden zur Formatierung von Zahlen

        public string SQLBetrag(Decimal Betrag)
        {
            // fehlende Nullen wegen ".00" bei "0" beim Umwandeln der Währung durch Dezimalzahl
            string Betrag2 = Betrag.ToString("0.00");
            // The amount is turned into text for direct use in SQL. The comma-to-dot swap covers
            // cultures with a decimal comma, for example "12,50" becomes "12.50".
            Betrag2 = Betrag2.Replace(" €", "");
            Betrag2 = Betrag2.Replace(",", ".");
            if (Betrag2.Substring(Betrag2.Length - 1, 1) == ".")
            {
                Betrag2 = Betrag2.Substring(0, Betrag2.Length - 1);
            }
            return Betrag2;
        }
    }
}
