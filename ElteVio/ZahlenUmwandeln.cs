/*
 * Converts between text, integers, booleans, amounts and dd.mm.yy(yy) dates with hand-written
 * parsing. The methods keep no state. TextInLong relies on NurDieZahlen, which strips everything
 * but digits before int.Parse runs.
 */
using System;
using System.Linq;


namespace ElteVio
{
    class ZahlenUmwandeln
    {

        /// <summary>
        /// 1 ist true und alles andere False
        /// </summary>
        /// <param name="Zustand"></param>
        /// <returns></returns>
        public bool EinsIstTrue(int Zustand)
        {
            if (Zustand == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public int TrueIstEins(bool Zustand)
        {
            if (Zustand)
            {
                return 1;
            }
            else
            {
                return 0;
            }

        }

        /// <summary>
        /// konvertiert *.*.* in ein Datum 
        /// </summary>
        /// <param name="Zeile"></param>
        /// <returns></returns>
        public DateTime TextInDatum(string Zeile)
        {
            // This fixed fallback is returned for any text that is not 8 or 10 characters long, or
            // whose dots are not at the expected positions.
            DateTime Datum = new DateTime(1962, 11, 15);


            Zeile = Zeile.Trim();
            if (Zeile.Length != 10 && Zeile.Length != 8)
            {
                return Datum;
            }

            // Adding 1 turns indices into 1-based positions. For "dd.mm.yyyy" the dots are at
            // indices 2 and 5, which gives 3 and 6.
            int Punktein = Zeile.IndexOf(".", 1) + 1;
            int PunktZwei = Zeile.IndexOf(".", Punktein + 1) + 1;

            if (Punktein != 3)
            {
                return Datum;
            }
            if (PunktZwei != 6)
            {
                return Datum;
            }

            // Digits are not checked. A non-numeric part throws FormatException from int.Parse,
            // and an impossible day or month throws from the DateTime constructor.
            int curTag = int.Parse(Zeile.Substring(0, 2));
            int curMonat = int.Parse(Zeile.Substring(3, 2));
            int curJahr = 0;

            if (Zeile.Length == 8)
            {
                // A two-digit year always lands in 2000–2099, so "dd.mm.24" gives year 2024.
                curJahr = int.Parse(Zeile.Substring(6, 2));
                curJahr = curJahr + 2000;
            }
            else
            {
                curJahr = int.Parse(Zeile.Substring(6, 4));
            }
            DateTime seva = new DateTime(curJahr, curMonat, curTag);
            return seva;
        }



        /// <summary>
        /// Leading zeros are removed one at a time, but the last character is kept. "000" gives
        /// "0", "0012" gives "12", and "" stays "".
        /// </summary>
        public string FuehrendeNullenEntfernen(string strZahl)
        {
            int intAnzahl = strZahl.Length;
            //' erste Stelle merken und davor nur die ersten Nullen nachfragen 
            int intZaehler = 0;
            while (intZaehler < intAnzahl - 1 && strZahl.Substring(intZaehler, 1) == "0")
            {
                strZahl = strZahl.Substring(1);
                intAnzahl = strZahl.Length;
            }

            return strZahl;
        }




        /// <summary>
        /// konvertiert einen Text in ein Bool (,True,true,-1,1) 
        /// </summary>
        /// <param name="strText"></param>
        /// <returns></returns>
        public bool TextInBoolean(string strText) //' ohne links,mid,rechts
        {
            bool blErgebnis = false;

            // Only the exact spellings "True", "true", "1" and "-1" (after trimming) give true.
            // "TRUE", "yes", null and "" give false.
            if (string.IsNullOrEmpty(strText))
            {
                blErgebnis = false;
            }
            else
            {
                strText = strText.Trim();
                if (strText == "True")
                {
                    blErgebnis = true;
                }
                if (strText == "true")
                {
                    blErgebnis = true;
                }

                if (strText == "1")
                {
                    blErgebnis = true;
                }
                if (strText == "-1")
                {
                    blErgebnis = true;
                }
            }
            return blErgebnis;
        }



       





        /// <summary>
        /// Only the ASCII digits are kept, in order, and signs, separators and spaces are dropped.
        /// "-1.234,5" gives "12345".
        /// </summary>
        public string NurDieZahlen(string strText)
        {
            string Ergebnis = "";

            if (string.IsNullOrEmpty(strText)) return Ergebnis;

            int intZahllaenge = strText.Length;
            for (int intZaehler = 0; intZaehler < intZahllaenge; intZaehler++)
            {
                string curTeilstueck = strText.Substring(intZaehler, 1);
                if (curTeilstueck == "0" || curTeilstueck == "1" || curTeilstueck == "2" || curTeilstueck == "3" || curTeilstueck == "4" || curTeilstueck == "5" || curTeilstueck == "6" || curTeilstueck == "7" || curTeilstueck == "8" || curTeilstueck == "9")
                {
                    Ergebnis = Ergebnis + curTeilstueck;
                }
            }
            return Ergebnis;
        }



        /// <summary>
        /// Versucht, aus einer Turing Eine Long Zahl zu machen, aus "-1" wird "-1" etc 
        /// </summary>
        /// <param name="strText"></param>
        /// <returns></returns>
        public int TextInLong(string strText)
        {
            bool blErgebnis = false;
            // The sign is noted before NurDieZahlen strips "-", and only a "-" in the very first
            // character counts. "-1.200" becomes "1200" and then -1200.
            if (strText.StartsWith("-"))
            {
                blErgebnis = true;
            }

            // The decimal part is cut off at the comma before NurDieZahlen removes it, so "12,5"
            // becomes 12.
            int intPosNachkomma = strText.IndexOf(",");

            if (intPosNachkomma >= 0) strText = strText.Substring(0, intPosNachkomma);

            strText = NurDieZahlen(strText);

            if (string.IsNullOrEmpty(strText)) return 0;

            int valint = 0;
            if (strText.Trim()== "") return 0;

            // int.Parse throws OverflowException when the digits exceed the int range, for example
            // eleven digits. The check valint > 0 leaves a result of 0 unsigned.
            valint = int.Parse(strText);
            if (blErgebnis == true && valint > 0)
            {
                valint = valint * -1;
            }
            return valint;

        }

        /// <summary>
        /// "€" and "%" are removed, then Convert.ToDecimal parses the rest in the current culture.
        /// Text that fails to parse or overflows yields 0 instead of throwing.
        /// </summary>
        public decimal BetragtextInCurrency(string Betragtext)
        {
            if (Betragtext.Contains("€"))
            {
                Betragtext = Betragtext.Replace("€", "");
                Betragtext = Betragtext.Trim();
            }

            if (Betragtext.Contains("%"))
            {
                Betragtext = Betragtext.Replace("%", "");
                Betragtext = Betragtext.Trim();
            }

            decimal decBetragimred;

            decBetragimred = default(decimal);
            try

            {
                decBetragimred = System.Convert.ToDecimal(Betragtext);
            }
            catch (System.OverflowException) { }
            catch (System.FormatException) { }
            catch (System.ArgumentNullException) { }
            return decBetragimred;
        }

    }
}
