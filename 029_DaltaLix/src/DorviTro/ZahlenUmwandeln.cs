/*
 * Converts text, such as values read from a database, into bool, int and decimal values.
 */
using System;
using System.Linq;

namespace DorviTro
{
    class ZahlenUmwandeln
    {


        /// <summary>
        /// Only "True", "true", "1" and "-1", after trimming, give true. Every other text,
        /// including "TRUE" or "yes", gives false, and so do null and empty input.
        /// </summary>
        public bool TextInBoolean(string strText)
        {
            //Wandelt einen String (z.B. Datenbank-False) mit mehrere Möglichkeiten in ein Boolean um
            //false, als default
            bool bolResult = false;

            if (string.IsNullOrEmpty(strText))
            {
                bolResult = false;
            }
            else
            {

                strText = strText.Trim();

                if (strText == "True")
                {
                    bolResult = true;
                }

                if (strText == "true")
                {
                    bolResult = true;
                }

                if (strText == "1")
                {
                    bolResult = true;
                }

                if (strText == "-1")
                {
                    bolResult = true;
                }
            }

            return bolResult;

        }

        /// <summary>
        /// Null or empty input gives 0. Any other text, including text that is only whitespace,
        /// goes to int.Parse, which throws if it is not a whole number within the int range.
        /// </summary>
        public int TextInLong(string strText)
        {
            //Wandelt einen String in eine Ganzzahl um, leer ergibt 0
            if (String.IsNullOrEmpty(strText)) return 0; 

            int result = 0;

            result = int.Parse(strText);

            return result;

        }




        /// <summary>
        /// Strips € and % signs and the spaces around them, then converts using the current
        /// culture, so under de-DE "12,50 €" gives 12.50. Text that cannot be converted, or that
        /// overflows, yields 0, the same result as a real zero.
        /// </summary>
        public decimal BetragtextInCurrency(string Betragtext)
        {
            //für € ein o.k. machen, damit keine Zicken

            if (Betragtext.Contains("€"))
            {
                Betragtext = Betragtext.Replace("€", "");

                //Leerzeichen zapfen
                Betragtext = Betragtext.Trim();
            }

            if (Betragtext.Contains("%"))
            {
                Betragtext = Betragtext.Replace("%", "");

                //Leerzeichen zapfen
                Betragtext = Betragtext.Trim();
            }

            decimal decReturn = 0;
            try
            {
                decReturn = Convert.ToDecimal(Betragtext);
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


            return decReturn;
        }







    }
}
