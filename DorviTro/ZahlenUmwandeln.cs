/*
 * Converts text to bool, int and decimal, giving false or 0 for empty input.
 */
using System;

namespace DorviTro

{
    class ZahlenUmwandeln
    {
        // Methoden zum Umwandeln von Texten in Zahlen

        public bool TextInBoolean(string strText)
        {
            bool result = false;
            if (string.IsNullOrEmpty(strText))
            {
                result = false;
            }
            else
            {
                strText = strText.Trim();
                // Only these exact spellings count as true after trimming; "TRUE" or "yes" give
                // false.
                if (strText == "True" || strText == "true" || strText == "1" || strText == "-1")
                {
                    result = true;
                }
            }
            return result;
        }

        public int TextInLong(string strText)
        {
            if (string.IsNullOrEmpty(strText))
            {
                return 0;
            }

            // Non-numeric or out-of-range text makes int.Parse throw; it uses the current culture.
            int result = int.Parse(strText);
            return result;
        }

        public decimal BetragtextInCurrency(string Betragtext)
        {
            // A null Betragtext throws here, before the try block.
            if (Betragtext.Contains("€"))
            {
                Betragtext = Betragtext.Replace("€", "").Trim();
            }
            if (Betragtext.Contains("%"))
            {
                Betragtext = Betragtext.Replace("%", "").Trim();
            }

            decimal result = 0;
            try
            {
                // Parsed with the current culture, so "12,50 €" gives 12.50 under de-DE;
                // unparsable text or overflow leaves 0.
                result = Convert.ToDecimal(Betragtext);
            }
            catch (OverflowException)
            {
            }
            catch (FormatException)
            {
            }
            catch (ArgumentNullException)
            {
            }
            return result;
        }
    }
}
