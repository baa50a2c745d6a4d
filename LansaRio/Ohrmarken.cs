/*
 * Converts and formats text identification numbers between three forms: a two-letter country
 * prefix followed by digits, a 15-digit ISO form that starts with a three-digit numeric country
 * code, and a display form grouped into blocks of three. The methods of Ohrmarken are independent
 * and do not call one another. They hold no shared state; the Zeichen and Protokolle helpers are
 * created fresh inside the methods that use them. Letter-to-number and number-to-letter conversion
 * each have their own switch table, so supporting a new country means editing both tables. The two
 * classes at the end only hold data for animal records and have no behaviour here.
 */
using System;

using System.Text.RegularExpressions;
using ElteVio;
using AldaDor;

namespace LansaRio
{
    /// <summary>
    /// The class has no fields, so one instance can serve any number of calls and the order of
    /// calls does not matter.
    /// </summary>
    class Ohrmarken
    {
        /// <summary>
        /// Groups a 14-character number into blocks of three. Example: "AT123456789012" gives "AT
        /// 123 456 789 012". With "000" after the prefix, that block is dropped: "AT000123456789"
        /// gives "AT 123 456 789". Numbers starting with "DE" give "". Any other length is returned
        /// unchanged.
        /// </summary>
        public string KurzATNummerFormatieren(string Nummer)
        {
            string AusgabeText = "";

            // Only the length test uses the trimmed text; the Substring calls use Nummer as
            // passed.
            if (Nummer.Trim().Length == 14)
            {
                // The prefix comparison is case-sensitive, so a number starting with "de" is
                // formatted like any other.
                if (Nummer.Substring(0, 2) == "DE")
                {
                }
                else
                {
                    // Only positions 2–4 are tested here. Any 14-character text is sliced into
                    // blocks, and nothing checks that the first two characters are letters or that
                    // the rest are digits.
                    if (Nummer.Substring(2, 3) == "000")
                    {
                        // Characters 2–4 are skipped, so the result is 14 characters long: the
                        // prefix, a blank, and three blocks of three separated by blanks.
                        AusgabeText = Nummer.Substring(0, 2) + " " + Nummer.Substring(5, 3) + " " + Nummer.Substring(8, 3) + " " + (Nummer.Substring(11, 3)); // (5)LebVerrechinungsnummer (8)int Nummer (11)Pruefziffer
                    }
                    else
                    {
                        // All four blocks are kept, so the result is 18 characters long: two for
                        // the prefix, then four blanks each followed by three characters.
                        AusgabeText = Nummer.Substring(0, 2) + " " + Nummer.Substring(2, 3) + " " + Nummer.Substring(5, 3) + " " + Nummer.Substring(8, 3) + " " + Nummer.Substring(11, 3); // (5)LebVerrechinungsnummer (8)int Nummer (11)Pruefziffer
                    }
                }
            }
            else  // kein gültiger Ohrmarkennummer
            {
                // The input is returned exactly as passed, untrimmed. A null argument has already
                // thrown at the Trim call in the length test.
                AusgabeText = Nummer;
            }

            return AusgabeText;
        }

        /// <summary>
        /// Normalises a tag number to a letter prefix plus padded digits. Input shorter than 9
        /// characters after trimming is returned as is.
        /// </summary>
        public string LebensnummerAusnullen(string Nummer, bool bolNur9ZahlenWennMoeglich = false)
        {
            // This instance is used only for the LeerZ padding calls further down.
            Zeichen Char = new Zeichen();

            string LebensnummerNormiert = "";

            // Outer blanks are removed before the length test, but dots and inner blanks still
            // count toward it. For example, "AT 1.2.3" has 8 characters and is returned unchanged,
            // while "AT 12.345" has 9 and is processed.
            Nummer = Nummer.Trim();
            string NurZiffern = "";

            // The minimum length is checked before filtering. The prefix test below reads
            // positions 0 and 1, so it needs at least two characters to survive the filter loop.
            if (Nummer.Length < 9)
            {
                return Nummer;
            }

            // Only the digits 0–9 and the letters A–Z (upper-cased) survive this loop; dots,
            // blanks and every other character are dropped.
            for (int intE = 0; intE < Nummer.Length; intE++)
            {
                switch (Nummer.Substring(intE, 1))
                {
                    case ".":
                        break;

                    case " ":
                        break;

                    case "0":
                        NurZiffern = NurZiffern + Nummer.Substring(intE, 1);
                        break;

                    case "1":
                        NurZiffern = NurZiffern + Nummer.Substring(intE, 1);
                        break;

                    case "2":
                        NurZiffern = NurZiffern + Nummer.Substring(intE, 1);
                        break;

                    case "3":
                        NurZiffern = NurZiffern + Nummer.Substring(intE, 1);
                        break;

                    case "4":
                        NurZiffern = NurZiffern + Nummer.Substring(intE, 1);
                        break;

                    case "5":
                        NurZiffern = NurZiffern + Nummer.Substring(intE, 1);
                        break;

                    case "6":
                        NurZiffern = NurZiffern + Nummer.Substring(intE, 1);
                        break;

                    case "7":
                        NurZiffern = NurZiffern + Nummer.Substring(intE, 1);
                        break;

                    case "8":
                        NurZiffern = NurZiffern + Nummer.Substring(intE, 1);
                        break;

                    case "9":
                        NurZiffern = NurZiffern + Nummer.Substring(intE, 1);
                        break;

                    default:
                        // The class [A-Za-z] tested against a single character matches only ASCII
                        // letters, so umlauts and other non-ASCII letters are dropped like
                        // punctuation.
                        if (Regex.IsMatch(Nummer.Substring(intE, 1), @"[A-Za-z]"))
                        {
                            NurZiffern = NurZiffern + Nummer.Substring(intE, 1).ToUpper();
                        }
                        break;
                }
            }

            // From here on, Nummer holds only digits and upper-case letters. NurZiffern is cleared
            // and not used again.
            Nummer = NurZiffern;
            NurZiffern = "";

            // Spaces counts how many of the first two characters are letters (0, 1 or 2). That
            // count chooses the branch below.
            short Spaces = 0;
            string Pfuia = "";

            // Länderkennung ermitteln

            for (int intD = 0; intD < 2; intD++)
            {
                string LKennung = Nummer.Substring(intD, 1);
                LKennung = LKennung.ToUpper();
                string Alphanummerisch = Regex.IsMatch(LKennung, @"[A-Z]") ? "Ja" : "Nein";

                if (Alphanummerisch == "Ja")
                {
                    Spaces++;
                }
            }

            string Laender = "";

            if (Spaces == 2)
            {
                Laender = Nummer.Substring(0, 2);

                // For Italian numbers, letters found at positions 2 and 3 are collected into
                // Pfuia. For example, "ITAB1234567" gives Pfuia "AB". Those letters are not
                // removed from Nummer.
                if (Laender == "IT")
                {
                    for (int intF = 2; intF < 4; intF++)
                    {
                        string LKennung1 = Nummer.Substring(intF, 1);
                        LKennung1 = LKennung1.ToUpper();
                        string Alphanummerisch1 = Regex.IsMatch(LKennung1, @"[A-Z]") ? "Ja" : "Nein";

                        if (Alphanummerisch1 == "Ja")
                        {
                            Pfuia = Pfuia + LKennung1;
                        }
                    }

                    // The two prefix letters are cut off; the number follows them.
                    Nummer = Nummer.Substring(2);
                }
                else
                {
                    // For every other two-letter prefix, only the prefix is removed. Letters later
                    // in the number stay, and no maximum length applies, so more than 12 remaining
                    // characters are kept as they are.
                    Pfuia = "";
                    Nummer = Nummer.Substring(2);
                }
            }

            // One letter out of two is treated as unusable and yields "".
            if (Spaces == 1)
            {
                return "";
            }

            // A number without a prefix is treated as Austrian. More than 12 characters gives "".
            if (Spaces == 0)   // ohne Kennung in Datenbank sollte Österreich sein
            {
                if (Nummer.Length > 12)         // keine ISO Nummer aber zu lang
                {
                    return "";
                }

                // Nummer has no prefix to remove here. For example, "123456789" keeps its 9
                // characters and is then padded by LeerZ(3) in the non-Italian branch.
                Laender = "AT";
            }

            if (Laender == "IT")
            {
                // The threshold shrinks by one for each letter in Pfuia. Example: Pfuia "AB" and
                // Nummer "AB1234567" (9 characters) gives 9 < 12, so Fehlen is 12 and LeerZ(12) is
                // placed in front.
                if (Nummer.Length < 14 - Pfuia.Length)
                {
                    int Fehlen = 14 - Pfuia.Length;
                    String Leere = Char.LeerZ((short)Fehlen);

                    Nummer = Leere + Nummer;
                }
            }
            else
            {
                // Non-Italian numbers are padded on the left to 12 characters with the text from
                // Char.LeerZ.
                if (Nummer.Length < 12)
                {
                    int Fehlen = 12 - Nummer.Length;
                    String Leere = Char.LeerZ((short)Fehlen);

                    Nummer = Leere + Nummer;
                }

                // When the padded number starts with "000", only the last nine characters are
                // kept. Example: "000123456789" gives "123456789".
                if (bolNur9ZahlenWennMoeglich)
                {
                    // This test runs only in the non-Italian branch, so the flag has no effect on
                    // "IT" numbers. It also applies to prefix-less numbers that were assigned
                    // "AT".
                    if (Nummer.Substring(0, 3) == "000")
                    {
                        Nummer = Nummer.Substring(Nummer.Length - 9);
                    }
                }
            }

            // Laender is either the two letters cut off above or "AT" for numbers without a
            // prefix. For "IT", any Pfuia letters are already inside Nummer and are not added a
            // second time.
            LebensnummerNormiert = Laender + Nummer;

            return LebensnummerNormiert;
        }

        /// <summary>
        /// Converts a 15-digit ISO number to letter form: the first 3 digits pick the country, and
        /// the remaining 12 are kept. Example: "040001234567890" gives "AT001234567890". Blank-only
        /// or wrong-length input gives "". A null input throws at Trim.
        /// </summary>
        public string LebensnummerISOInNormal(string LOM15)
        {
            string AusgabeText = "";

            // The empty test runs before Trim, so blank-only input passes here and returns "" at
            // the length check instead. A null input is not equal to "" and throws at Trim.
            if (LOM15 == "")
            {
                return "";
            }

            LOM15 = LOM15.Trim();

            if (LOM15.Length != 15)
            {
                return "";
            }

            // The 12 characters after the code are copied without checking that they are digits.
            string strNummer = LOM15.Substring(3, 12);
            string strKennung = "";
            string strCodeZahl = "";

            strCodeZahl = LOM15.Substring(0, 3);

            // The 3-digit codes are ISO 3166-1 numeric country codes.
            switch (strCodeZahl)
            {
                // Matching is exact text comparison. For example, "276…" gives "DE" and "826…"
                // gives "GB".
                case "040":
                    strKennung = "AT";
                    break;

                case "036":
                    strKennung = "AU";
                    break;

                case "056":
                    strKennung = "BE";
                    break;

                case "124":
                    strKennung = "CA";
                    break;

                case "756":
                    strKennung = "CH";
                    break;

                case "203":
                    strKennung = "CZ";
                    break;

                case "276":
                    strKennung = "DE";
                    break;

                case "208":
                    strKennung = "DK";
                    break;

                case "724":
                    strKennung = "ES";
                    break;

                case "246":
                    strKennung = "FI";
                    break;

                case "250":
                    strKennung = "FR";
                    break;

                case "300":
                    strKennung = "GR";
                    break;

                case "826":
                    strKennung = "GB";
                    break;

                case "348":
                    strKennung = "HU";
                    break;

                case "372":
                    strKennung = "IE";
                    break;

                case "364":
                    strKennung = "IR";
                    break;

                case "380":
                    strKennung = "IT";
                    break;

                case "442":
                    strKennung = "LU";
                    break;

                case "528":
                    strKennung = "NL";
                    break;

                case "554":
                    strKennung = "NZ";
                    break;

                case "616":
                    strKennung = "PL";
                    break;

                case "620":
                    strKennung = "PT";
                    break;

                case "752":
                    strKennung = "SE";
                    break;

                case "705":
                    strKennung = "SI";
                    break;

                case "703":
                    strKennung = "SK";
                    break;

                case "840":
                    strKennung = "US";
                    break;

                case "192":
                    strKennung = "CU";
                    break;

                case "191":
                    strKennung = "HR";
                    break;

                case "578":
                    strKennung = "NO";
                    break;

                case "804":
                    strKennung = "UA";
                    break;

                case "178":
                    strKennung = "CB";
                    break;
            }  /* -- switch */

            // An unknown country code still returns the 12 digits, prefixed with "__".
            if (strKennung == "")
            {
                strKennung = "__";
            }

            // The result is always 14 characters long: two letters (or "__") followed by the 12
            // copied characters.
            return strKennung + strNummer;
        }

        /// <summary>
        /// Converts a letter-prefixed number to ISO form: 3-digit country code plus exactly 12
        /// digits. Example: "AT 123.456.789" gives digits "123456789", padded to "000123456789",
        /// result "040000123456789". bolMeldungBeiFehler is not read.
        /// </summary>
        public string LebensnummerAlsIso(string ProgKuerzel, string strOriginal, bool bolMeldungBeiFehler = false)
        {
            // A null argument throws at this Trim. Text shorter than two characters after trimming
            // returns "" without writing a log entry.
            if (strOriginal.Trim().Length < 2)
            {
                return "";
            }

            // A new logger instance is created on every call and is used only for the two possible
            // log entries below.
            Protokolle ProtFunc = new Protokolle();

            string gepruefteNummer = "";
            string strCodeZahl = "";

            strOriginal = strOriginal.Trim();

            // The first two characters are taken as the prefix even when they are digits. Example:
            // "123456789012345" gives "12", falls to the default case, is logged with code "000",
            // and those two digits also count in the digit loop.
            string strKed = strOriginal.Substring(0, 2);

            strKed = strKed.ToUpper();

            switch (strKed)
            {
                case "AT":
                    strCodeZahl = "040";
                    break;

                case "AU":
                    strCodeZahl = "036";
                    break;

                case "BE":
                    strCodeZahl = "056";
                    break;

                case "CA":
                    strCodeZahl = "124";
                    break;

                case "CH":
                    strCodeZahl = "756";
                    break;

                case "CZ":
                    strCodeZahl = "203";
                    break;

                case "DE":
                    strCodeZahl = "276";
                    break;

                case "DK":
                    strCodeZahl = "208";
                    break;

                case "ES":
                    strCodeZahl = "724";
                    break;

                case "FI":
                    strCodeZahl = "246";
                    break;

                case "FR":
                    strCodeZahl = "250";
                    break;

                case "GR":
                    strCodeZahl = "300";
                    break;

                case "GB":
                    strCodeZahl = "826";
                    break;

                case "HU":
                    strCodeZahl = "348";
                    break;

                case "IE":
                    strCodeZahl = "372";
                    break;

                case "IR":
                    strCodeZahl = "364";
                    break;

                case "IT":
                    strCodeZahl = "380";
                    break;

                case "LU":
                    strCodeZahl = "442";
                    break;

                case "NL":
                    strCodeZahl = "528";
                    break;

                case "NZ":
                    strCodeZahl = "554";
                    break;

                case "PL":
                    strCodeZahl = "616";
                    break;

                case "PT":
                    strCodeZahl = "620";
                    break;

                case "SE":
                    strCodeZahl = "752";
                    break;

                case "SI":
                    strCodeZahl = "705";
                    break;

                case "SK":
                    strCodeZahl = "703";
                    break;

                // "UK" and "GB" both give 826; LebensnummerISOInNormal turns 826 back into "GB".
                case "UK":
                    strCodeZahl = "826";
                    break;

                case "US":
                    strCodeZahl = "840";
                    break;

                case "CU":
                    strCodeZahl = "192";
                    break;

                case "HR":
                    strCodeZahl = "191";
                    break;

                case "NO":
                    strCodeZahl = "578";
                    break;

                case "UA":
                    strCodeZahl = "804";
                    break;

                case "CG":
                    strCodeZahl = "178";
                    break;

                // An unknown prefix is logged and encoded as "000" instead of stopping the
                // conversion.
                default:
                    strCodeZahl = "000";
                    ProtFunc.ProtokollEintragSchreiben(ProgKuerzel, "LebensnummerAlsIso: Länderkennung nicht erkannt bei Lebensnummer '" + strOriginal + "'", 0, 10, "");
                    break;
            }  /* -- switch */

            // The length is taken from the trimmed text, which is the same text the prefix was cut
            // from.
            int TextLänge = strOriginal.Length;

            // Letters, including the prefix itself, are skipped; only characters with codes 48–57
            // ('0'–'9') are kept.
            for (int intVorkommen = 0; intVorkommen < TextLänge; intVorkommen++)
            {
                string BuchstabenIndex = strOriginal.Substring(intVorkommen, 1);
                // Convert.ToChar on a one-character string returns that character, and assigning
                // it to int gives its UTF-16 code. Only ASCII digits therefore pass the range
                // test.
                int BuchstabenCode = Convert.ToChar(BuchstabenIndex);
                if (BuchstabenCode >= 48 && BuchstabenCode <= 57)
                {
                    gepruefteNummer = gepruefteNummer + BuchstabenIndex;
                }
            }

            // More than 12 digits are logged and cut to the first 12, so trailing digits are lost.
            if (gepruefteNummer.Length > 12)
            {
                ProtFunc.ProtokollEintragSchreiben(ProgKuerzel, "LebensnummerAlsIso: Lebensnummer ist zu lang: '" + strOriginal + "'", 0, 10, "");
                // Example: "DE0123456789012" yields 13 digits "0123456789012". This is logged and
                // cut to "012345678901", giving the result "276012345678901".
                gepruefteNummer = gepruefteNummer.Substring(0, 12);
            }

            if (gepruefteNummer.Length < 12)
            {
                // Left-pad with zeros to exactly 12 digits; an input with no digits becomes
                // "000000000000".
                do
                {
                    // The do-while body is entered only when fewer than 12 digits exist, because
                    // of the guard above. Each pass adds one zero in front.
                    gepruefteNummer = "0" + gepruefteNummer;
                } while (gepruefteNummer.Length < 12);
            }

            // The result is always 15 characters long: a three-digit code ("000" when the prefix
            // is unknown) followed by exactly 12 digits.
            return strCodeZahl + gepruefteNummer;
        }
    }

    /// <summary>
    /// This class holds only public fields. Nothing in this file reads or writes them, so their
    /// meaning and format are set by whatever code fills them.
    /// </summary>
    public class StierTyp
    {
        public bool SpermVital;
        public decimal Preis;
        public int Gesext;
        public string LOM14;
        public string LOM15;
        public string Rasse;
        public string StierName;
    }

    /// <summary>
    /// This record is also plain public fields with no logic. Its DateTime fields hold
    /// DateTime.MinValue until assigned, and its string fields stay null until assigned.
    /// </summary>
    public class ZarStammdatenTyp
    {
        public string Lebensnummer;
        public DateTime Geburtsdatum;
        public string TierName;
        public bool IstMaennlich;
        public int GrundRasse;
        public int FremdRasse;
        public int FremdgenAnteil;
        public string Vater;
        public string Mutter;
        public bool LautZugehoerigkeitenImStall;
        public DateTime Zugang;
        public DateTime Abgang;
        public string Stallnummer;
    }
}
