using System;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

using MeldaVo;
using DalvoVan;
using ElteVio;


namespace CalveNix
{
    class Codieren
    {
        public string EncodeString(string strToEncode)
        {
            // ASCIIEncoding.UTF8 is simply Encoding.UTF8, so umlauts survive the round trip.
            // Example: "abc" becomes "YWJj".
            byte[] toEncodeAsBytes = System.Text.ASCIIEncoding.UTF8.GetBytes(strToEncode);
            string returnValue = System.Convert.ToBase64String(toEncodeAsBytes);

            return returnValue;
        }

        public string DecodeString(string strToDecode)
        {
            // Input that is not valid Base64 throws FormatException.
            byte[] toEncodeAsBytes = System.Convert.FromBase64String(strToDecode);
            string returnValue = System.Text.ASCIIEncoding.UTF8.GetString(toEncodeAsBytes);

            return returnValue;
        }



    }



    class Texte
    {


        //Diese Funktion wandelt einen Text in den ersten Buchstaben groß um, aber nur am Textanfang
        //Der Rest wird jetzt kleingeschrieben!!!!!!!!!!!
        public string GrossAnfangenKleinWeiter(string str1, Boolean BeiAllenWoertern, Boolean ZweiZeichenImmerGross)
        {
            // str1 must not be null. Text shorter than two characters after trimming comes back
            // unchanged.
            str1 = str1.Trim();

            string strReturn = "";
            string strText = "";

            int len = str1.Length;

            if (len < 2)
            {
                //str1 ist viel zu kurz
                strReturn = str1;
                return strReturn;
            }

            if (BeiAllenWoertern == true)
            {

                string strVor3 = "";
                string strVor2 = "";
                // Only the first three space-separated words are processed. Any further words are
                // dropped from the result.
                string strVor1 = str1.Split(' ')[0];
                int lenStr = strVor1.Length;



                string strM1 = strVor1.Substring(0, 1);
                strM1 = strM1.ToUpper();
                string strM2 = strVor1.Substring(1, lenStr - 1);
                strM2 = strM2.ToLower();
                strVor1 = strM1 + strM2;

                if (ZweiZeichenImmerGross == true)
                {
                    if (strVor1.Length == 2)
                    {
                        strVor1 = strVor1.ToUpper();                   //zwei Zeichen, also gross machen
                    }
                }

                //Vor1 auf Bindestrich pruefen:
                //Der Teil rechts vom Bindestrich wird ganz in Grossschrift umgewandelt,
                //der linke Teil bleibt, und beide Teile werden zusammengesetzt.

                var idx = strVor1.IndexOf("-", 1);

                if (idx > 0)
                {
                    string strVorLinks = strVor1.Substring(0, idx);
                    string strVorRechts = strVor1.Substring(idx + 1, strVor1.Length - idx - 1);
                    strVor1 = strVorLinks + "-" + strVorRechts.ToUpper();
                }



                //Wenn weitere Argumente nicht vorhanden sind, exception abfangen und einfach nur das erste Wort zurückgeben
                try
                {
                    // A missing second word throws IndexOutOfRange, which the catch turns into
                    // returning only the first word. A double space gives an empty word, whose
                    // Substring also throws and ends up in the same catch.
                    strVor2 = str1.Split(' ')[1];
                    int lenStr2 = strVor2.Length;

                    string strVw1 = strVor2.Substring(0, 1);
                    strVw1 = strVw1.ToUpper();
                    string strVw2 = strVor2.Substring(1, lenStr2 - 1);
                    strVw2 = strVw2.ToLower();
                    strVor2 = strVw1 + strVw2;

                    if (ZweiZeichenImmerGross == true)
                    {
                        if (strVor2.Length == 2)
                        {
                            // The two-letter word "Pp" in second place is left as it is. All other
                            // two-letter words become upper case when ZweiZeichenImmerGross is
                            // set.
                            if (strVor2 == "Pp")        //Postpaket wird richtig am Brief angedruckt
                            {

                            }
                            else
                            {
                                strVor2 = strVor2.ToUpper();                   //zwei Zeichen, also gross machen
                            }
                        }
                    }
                }


                catch
                {
                    strReturn = strVor1;
                    return strReturn;
                }


                //Wenn keine weiteren Argumente vorhanden sind, exception abfangen und einfach nur die ersten zwei Worte zurückgeben
                try
                {
                    // Same pattern for the third word. A failure here returns the first two words.
                    strVor3 = str1.Split(' ')[2];
                    int lenStr3 = strVor3.Length;

                    string strN1 = strVor3.Substring(0, 1);
                    strN1 = strN1.ToUpper();
                    string strN2 = strVor3.Substring(1, lenStr3 - 1);
                    strN2 = strN2.ToLower();
                    strVor3 = strN1 + strN2;

                    if (ZweiZeichenImmerGross == true)
                    {
                        if (strVor3.Length == 2)
                        {
                            strVor3 = strVor3.ToUpper();                   //zwei Zeichen, also gross machen
                        }
                    }

                }
                catch
                {
                    strReturn = strVor1 + " " + strVor2;
                    return strReturn;
                }

                //Wenn man bis herunter kommt, muessen alle 3 teile wieder zusammengefuehrt werden.
                strReturn = strVor1 + " " + strVor2 + " " + strVor3;

                return strReturn;


            }
            else
            {
                //Es wird nur der erste Buchstabe gross, der ganze Rest wird kleingeschrieben!!!!!!

                string str2 = str1.Substring(0, 1);
                str2 = str2.ToUpper();
                string str3 = str1.Substring(1, len - 1);
                str3 = str3.ToLower();
                strText = str2 + str3;

                strReturn = strText;
                return strReturn;
            }




        }




    }








    class Umwandeln
    {
        //Umwandeln eines Datums in ein Datum ohne Zeit
        public DateTime DatumOhneZeit(DateTime Zeitpunkt)
        {

            // Only positions 0 to 9 (dd.MM.yyyy) are used afterwards, so the time part of the
            // format does not affect the result.
            string strDatum = Zeitpunkt.ToString("dd.MM.yyyy hh:MM.ss");
            string strDatumTag = strDatum.Substring(0, 2);
            string strDatumMonat = strDatum.Substring(3, 2);
            string strDatumJahr = strDatum.Substring(6, 4);

            Int16 intTag = Int16.Parse(strDatumTag);
            Int16 intMonat = Int16.Parse(strDatumMonat);
            Int16 intJahr = Int16.Parse(strDatumJahr);

            DateTime Datum = new DateTime(intJahr, intMonat, intTag);

            return Datum;
        }



        //Die folgende Funktion entfernt alle nicht nummerischen Zeichen aus einem Text
        //Das wird für Währungswerte benötigt
        public decimal BetragTextInDecimal(string BetragText)
        {

            // The dot is turned into a comma before filtering, or dropped as a thousands separator
            // when a comma is present, so only digits and commas remain.
            // Convert.ToDecimal then uses the current culture. Under de-DE, "12,50 €" gives 12.50.
            BetragText = BetragText.Replace("€", "");
            if (BetragText.Contains(","))
                BetragText = BetragText.Replace(".", "");
            else
                BetragText = BetragText.Replace(".", ",");
            BetragText = BetragText.Trim();

            if (string.IsNullOrEmpty(BetragText))
            {
                return decimal.Zero;
            }

            if (BetragText == "")
            {
                return decimal.Zero;
            }

            BetragText = BetragText.Trim();
            int lenBetrag = BetragText.Length;

            string strText = "";

            // Minus signs are dropped as well, so the result is never negative.
            for (int i = 0; i < lenBetrag; i++)
            {
                string strZeichen = BetragText.Substring(i, 1);

                Boolean bolOK = false;
                switch (strZeichen)
                {
                    case "0":
                    case "1":
                    case "2":
                    case "3":
                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                    case "9":
                    case ",":
                        //Wird ausgeführt, wenn Zahlenwerte vorhanden sind
                        bolOK = true;
                        break;


                    default:
                        break;
                }

                if (bolOK)
                {
                    //Das Zeichen ist ein Zahlenwert 
                    strText = strText + strZeichen;
                }
                else
                {
                    //Alles andere wird nicht berücksichtigt, das Zeichen wird deswegen weggelassen
                }

                //Alle Zeichen abarbeiten
            }

            //Der Rückgabewert
            if (strText == "")
            {
                return decimal.Zero;
            }
            else
            {
                decimal retd = System.Convert.ToDecimal(strText);
                return retd;
            }

        }

        //Umwandeln der zehn Zeichen in ein DateTime
        //Bei der Programmierung muss auf eine eindeutige Umwandlung Acht gegeben werden.
        //https://learn.microsoft.com/en-us/dotnet/standard/base-types/standard-date-and-time-format-strings
        public DateTime DatumInDateTime(string Datum)
        {
            int lox = Datum.Length;
            // Exactly ten characters are required. Otherwise the user sees a message and the
            // current time is returned in place of a parsed date.
            if (lox != 10)
            {
                MessageBox.Show("Umwandeln in Datum nicht möglich: " + Datum, "Fehler in DatenTypen.cs.DatumInDateTime");
                return DateTime.Now;
            }

            //übergabe ist immer auf 2020.08.06 
            DateTime dt;

            // DateTime.Parse uses the current culture, so the day and month order depends on the
            // machine settings.
            dt = DateTime.Parse(Datum);

            return dt;
        }



        public DateTime DatumUndUhrzeitInDateTime(string DatumUndUhrzeit)
        {
            //Trennwert zwischen Datum und Uhrzeit ist der Leerschritt 

            //Der Trennwert der Uhrzeit ist der Doppelpunkt

            int intTrenner = DatumUndUhrzeit.IndexOf(" ");
            // Only when the space is at index 10 are up to eight time characters after it checked.
            // Example: "06.08.2020 14.30.00" becomes "06.08.2020 14:30:00".
            if (intTrenner == 10)
            {
                string strA = DatumUndUhrzeit.Substring(0, 10);
                string strB = DatumUndUhrzeit.Substring(intTrenner + 1, Math.Min(8, DatumUndUhrzeit.Length - intTrenner - 1));

                int intTrenner2 = strB.IndexOf(".");
                if (intTrenner2 != -1)
                {
                    //Sekunden Trenner ist falsch, ist ein Punkt (.), muss aber ein Doppelpunkt (:)sein
                    strB = strB.Replace(".", ":");

                    DatumUndUhrzeit = strA + " " + strB;
                }
            }


            DateTime dt;

            dt = DateTime.Parse(DatumUndUhrzeit);

            return dt;
        }

        public int TextInLong(string strText)
        {
            string strBetrag = "";
            string strAuswahl = "";
            int intReturn = 0;
            Boolean NegativFound = false;


            strText = strText.Trim();

            CultureInfo currentCulture = new CultureInfo("de-DE");

            double dblBetrag = 1500;
            // The currency group separator of the current culture is taken as the thousands
            // separator. Under de-DE, "1.500,00 €" gives ".". The de-DE object
            // created above is not used for this.
            string strWaehrung = dblBetrag.ToString("C");
            strAuswahl = CultureInfo.CurrentCulture.NumberFormat.CurrencyGroupSeparator;

            strText = strText.Replace(strAuswahl, "");

            if (strText != "")
            {
                //Alle Zahlenwerte entnehmen
                for (int i = 0; i < strText.Length; i++)
                {
                    string strZeichen = strText.Substring(i, 1);

                    if (strZeichen == "0" || strZeichen == "1" || strZeichen == "2" || strZeichen == "3" || strZeichen == "4" ||
                        strZeichen == "5" || strZeichen == "6" || strZeichen == "7" || strZeichen == "8" || strZeichen == "9")
                    {
                        strBetrag = strBetrag + strZeichen;
                    }
                    else
                    {
                        // A minus sign anywhere before the stop makes the result negative.
                        if (strZeichen == "-")
                        {
                            NegativFound = true;
                        }
                        else
                        {
                            //Beim ersten anderen Zeichen abbrechen
                            break;
                        }
                    }
                }


                // At most nine digits are kept, so the value always fits in int. Longer input and
                // a zero value both return 0.
                if (strBetrag == "" || strBetrag.Length > 9) //Mehr als 9 Stellen passen nicht sicher in int
                {
                    intReturn = 0;
                }
                else
                {
                    if (int.Parse(strBetrag) > 0)
                    {
                        //Das ins Feld einzutragenden Ergebnis ist die int32 Zahl
                        intReturn = int.Parse(strBetrag);

                        if (NegativFound == true)
                        {
                            intReturn = intReturn * -1;
                        }
                    }
                }

            }
            else
            {
                intReturn = 0;
            }


            return intReturn;
        }

    }

}
