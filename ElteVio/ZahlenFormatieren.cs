/*
 * Formats a decimal as text with two decimals and a "." separator for SQL statements.
 */
using System;

namespace ElteVio
{
    class ZahlenFormatieren
    {
        // für Postgre
        public string SQLBetrag(decimal Betrag)
        {
            // The current culture picks the separator, so "1234,50" becomes "1234.50" after the
            // comma replace.
            string formatierterBetrag = Betrag.ToString("0.00");
            formatierterBetrag = formatierterBetrag.Replace(" €", "");
            formatierterBetrag = formatierterBetrag.Replace(",", ".");
            if (formatierterBetrag.Substring(formatierterBetrag.Length - 1, 1) == ".")
            {
                formatierterBetrag = formatierterBetrag.Substring(0, formatierterBetrag.Length - 1);
            }

            return formatierterBetrag;

        }

    }
}
