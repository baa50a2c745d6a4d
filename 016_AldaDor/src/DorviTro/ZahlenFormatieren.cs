/*
 * Turns a decimal into an SQL-ready text with a period as the decimal separator.
 */
using System;

namespace DorviTro
{
    class ZahlenFormatieren
    {
        public string SQLBetrag(decimal Betrag)
        {
            // Under a comma culture, 12.5 becomes 12,50 here and then 12.50 after the replace
            // below.
            string BetragText = Betrag.ToString("0.00");

            BetragText = BetragText.Replace(" €", "");
            BetragText = BetragText.Replace(",", ".");
            if (BetragText.Substring(BetragText.Length - 1, 1) == ".")
                BetragText = BetragText.Substring(0, BetragText.Length - 1);
            return BetragText;
        }
    }
}
