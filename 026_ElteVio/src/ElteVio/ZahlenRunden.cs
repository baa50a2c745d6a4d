using System;

namespace ElteVio
{


    class ZahlenRunden
    {

        /// <summary>
        /// Truncates to two decimal places toward zero; a value whose hundredfold exceeds the int
        /// range throws OverflowException.
        /// </summary>
        public decimal BetragRunden(decimal curBetrag)
        {

            //Beispiel 16,001 bleibt 16,00
            //Beispiel 16,005 bleibt 16,00
            //Beispiel 16,009 wird 16,00
            decimal curNeu = curBetrag * 100;
            int intNeu = decimal.ToInt32(curNeu);
            decimal curR = intNeu;
            curNeu = curR / 100;
            return curNeu;
        }


        public decimal BetragRunden2Dec(decimal curBetrag)
        {

            //Beispiel 16,001 wird 16,00
            //Beispiel 16,005 wird 16,01
            //Beispiel 16,009 wird 16,01
            //Erklärung: abgeschnitten wird auf 2 Dezimalstellen, bei einer dritten Dezimalstelle
            //           von 5-9 wird um 0,01 erhöht
            decimal curNeu = curBetrag * 100;
            int intNeu = decimal.ToInt32(curNeu);
            decimal curR = intNeu;
            curNeu = curR / 100;

            // Reads the third decimal digit from the invariant text form, whose separator is a
            // point in every culture; without one, IndexOf gives -1 and intStart is 0.
            string strFormat = curBetrag.ToString(System.Globalization.CultureInfo.InvariantCulture);
            int intStart = strFormat.IndexOf(".") + 1; //Position wo die Kommastellen beginnen
            int len = strFormat.Length;

            if (intStart > 0 && len > intStart + 2)
            {
                string strRundungsstelle = strFormat.Substring(intStart + 2, 1);
                switch (strRundungsstelle)
                {
                    case "5":
                        // For negative amounts 0.01 is subtracted, away from zero: -16,005 gives
                        // -16,01.
                        curNeu += Convert.ToDecimal(curBetrag < 0 ? -0.01 : 0.01);
                        break;
                    case "6":
                        curNeu += Convert.ToDecimal(curBetrag < 0 ? -0.01 : 0.01);
                        break;
                    case "7":
                        curNeu += Convert.ToDecimal(curBetrag < 0 ? -0.01 : 0.01);
                        break;
                    case "8":
                        curNeu += Convert.ToDecimal(curBetrag < 0 ? -0.01 : 0.01);
                        break;
                    case "9":
                        curNeu += Convert.ToDecimal(curBetrag < 0 ? -0.01 : 0.01);
                        break;
                }

            }

            return curNeu;

        }


    }
}
