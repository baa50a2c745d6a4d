/*
 * Converts text and DateTime values: a timestamp to its date alone, amount text to decimal, date
 * strings to DateTime, and integer text to int. The methods are independent and keep no state. The
 * amount and integer conversions strip everything except digits and a few separators before
 * parsing, and the date parsers use DateTime.Parse with the current culture. DatumInDateTime
 * reports a wrong length in a message box and returns the current time.
 */
using System;
using System.Windows.Forms;

namespace CalveNix
{
    internal class Umwandeln
    {

        /// <summary>
        /// Reads day, month and year from fixed positions 0, 3 and 6 of the formatted text; the
        /// dots are literal format characters, so those positions hold in every culture. The result
        /// is midnight of that day.
        /// </summary>
        public DateTime DatumOhneZeit(DateTime Zeitpunkt)
        { //'Umwandeln In Datum

            // Datum muss immer bekannt sein

            string Datum = Zeitpunkt.ToString("dd.MM.yyyy hh:MM.ss");

            string strTag = Datum.Substring(0, 2);
            string strMonat = Datum.Substring(3, 2);
            string strJahr = Datum.Substring(6, 4);

            short intTag = short.Parse(strTag);
            short intMonat = short.Parse(strMonat);
            short intJahr = short.Parse(strJahr);

            DateTime Jetzt = new DateTime(intJahr, intMonat, intTag);

            return Jetzt;
        }

        /// <summary>
        /// Keeps only digits and commas, after points have been dropped (beside a comma) or turned into commas.
        /// Convert.ToDecimal then parses the result with the current culture.
        /// </summary>
        public decimal BetragTextInDecimal(string BetragText)
        {
            BetragText = BetragText.Replace("€", "");
            // Beside a comma the point separates thousands ("1.500,00"); alone it is the decimal point
            BetragText = BetragText.Contains(",") ? BetragText.Replace(".", "") : BetragText.Replace(".", ",");
            BetragText = BetragText.Trim();
            // @gibt es den Text gar nicht, gib der Variablen den Wert 0 bzw. die Ziffer 0
            if (String.IsNullOrEmpty(BetragText))
            {
                return decimal.Zero;
            }
            // @Andernfalls prüfe, ob im Feld BetragText gar nichts ist.  Falls dies zutreffen sollte, 
            // @gib der Variablen BetragText den Wert = 0 bzw. die Ziffer 0
            else if (BetragText == "")
            {
                return decimal.Zero;
            }
            else
            {
                BetragText = BetragText.Trim();
                int intAnzahl = BetragText.Length;
                string strText = "";
                bool bolGefunden = false;

                // Keeps only digits and commas, so currency signs, spaces and letters vanish.
                // Example: "1.500,00 €" becomes "1500,00" above and stays so here, giving 1500
                // under a comma culture.
                for (int intZeich = 0; intZeich < intAnzahl; intZeich++)
                {
                    string strZeichen = BetragText.Substring(intZeich, 1);
                    bolGefunden = false;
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
                            bolGefunden = true;
                            break;
                    }

                    if (bolGefunden == true)
                    {
                        strText = strText + strZeichen;
                    }

                }

                if (strText == "")
                {
                    return decimal.Zero;
                }
                else
                {
                    // Under a comma culture, text with more than one comma such as "1,2,3" is not
                    // a valid number and Convert.ToDecimal throws FormatException.
                    decimal Betrag = Convert.ToDecimal(strText);
                    return Betrag;
                }
            }
        }

        /// <summary>
        /// Only texts of 8 or 10 characters go to DateTime.Parse; text of the right length that
        /// does not parse throws FormatException.
        /// </summary>
        public DateTime DatumInDateTime(string Datum)
        {
            int BetragText = Datum.Length;
            if ((BetragText != 10) && (BetragText != 8))
            {
                MessageBox.Show("Umwandeln in Datum nicht möglich: " + Datum, "Fehler in DatenTypen.cs.DatumInDateTime");
                return DateTime.Now;
            }

            DateTime Zurück = DateTime.Parse(Datum);
            return Zurück;
        }

        public DateTime DatumUndUhrzeitInDateTime(string DatumUndUhrzeit)
        {
            int Leerzeichen = DatumUndUhrzeit.IndexOf(" ");
            // The time part is only checked when the space sits at index 10; up to 8 characters
            // after it are kept and points become colons, so "12.30.00" is read as 12:30:00.
            // Without a point the string is parsed as given.
            if (Leerzeichen == 10)
            {
                string Datum = DatumUndUhrzeit.Substring(0, 10);
                string Uhrzeit = DatumUndUhrzeit.Substring(Leerzeichen + 1, Math.Min(8, DatumUndUhrzeit.Length - Leerzeichen - 1));
                int Doppelpunkt = Uhrzeit.IndexOf(".");
                if (Doppelpunkt != -1)
                {
                    Uhrzeit = Uhrzeit.Replace(".", ":");
                    DatumUndUhrzeit = Datum + " " + Uhrzeit;
                }
            }

            DateTime Zurück = DateTime.Parse(DatumUndUhrzeit);
            return Zurück;
        }

        public int TextInLong(string strText)
        {
            string strErgebnis = "";
            string Trennzeichen = "";
            int i = 0;

            bool bolNegativ = false;
            int lngWert = 0;

            strText = strText.Trim();

            double dblEuro = 1500;

            // The thousands separator is the currency group separator of the current culture. For
            // example, "1.500,00 €" gives ".".
            string Euro = dblEuro.ToString("C");

            // von
            // 1.500 €

            // nach
            // 1500


            Trennzeichen = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyGroupSeparator;
            // Removing the current culture's currency group separator turns "1.500 €" into "1500
            // €" under a culture that groups with a point.
            strText = strText.Replace(Trennzeichen, "");

            if (strText != "")
            {
                // Digits are collected until the first character that is neither a digit nor a
                // minus; a minus anywhere before that makes the value negative. Example: "-250 €"
                // gives "250" and then -250; "1500,75" stops at the comma and gives 1500.
                for (i = 0; i < strText.Length; i++)
                {
                    string strC = strText.Substring(i, 1);
                    if (strC == "0" || strC == "1" || strC == "2" || strC == "3" || strC == "4" || strC == "5" || strC == "6" || strC == "7" || strC == "8" || strC == "9")
                    {
                        strErgebnis = strErgebnis + strC;
                    }
                    else
                    if (strC == "-")
                    {
                        bolNegativ = true;
                    }
                    else
                    {
                        break;
                    }
                }
                // Schutz
                if (strErgebnis.Length > 9 || strErgebnis == "")
                {
                    lngWert = 0;
                }
                else
                {
                    // A parsed value of 0 leaves lngWert at 0, so the minus sign only matters for
                    // positive values.
                    if (int.Parse(strErgebnis) > 0)
                    {
                        lngWert = int.Parse(strErgebnis);
                        if (bolNegativ == true)
                        {
                            lngWert = lngWert * -1;
                        }
                    }
                }
            }
            else
            {
                lngWert = 0;
            }

            return lngWert;

        }
    }
}
// .END
