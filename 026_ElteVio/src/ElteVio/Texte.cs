/*
 * String helpers for capitalizing names, removing unwanted characters and splitting a line at a
 * separator. Each method trims its input first and returns the changed text. Nummerisolieren is
 * also used by IniDateiBearbeiten.INISpeichern to take the value after "=".
 */
using System;

namespace ElteVio
{
    class Texte
    {
        /// <summary>
        /// Uppercases the first letter and lowercases the rest, either of the whole string or of
        /// each of up to three words. Text shorter than two characters after trimming comes back
        /// unchanged.
        /// </summary>
        public string GrossAnfangenKleinWeiter(string str1, bool BeiAllenWoertern, bool ZweiZeichenImmerGross)
        {
            string strI = "";
            str1 = str1.Trim();         //Anfang u Ende Leer entfernen
            int intI = str1.Length;

            if (intI < 2) { strI = str1; return strI; }

            // Word mode handles at most three words, and anything after the third is dropped. For
            // example, "anna de la cruz" with ZweiZeichenImmerGross true gives "Anna DE LA".
            if (BeiAllenWoertern == true)
            {
                string WortUm0 = "";
                string WortUm1 = "";
                // Words are split on single spaces, so runs of spaces are first made single ones.
                while (str1.Contains("  ")) str1 = str1.Replace("  ", " ");
                string WortUm2 = str1.Split(' ')[0];

                int Zeichenanzahl = WortUm2.Length;
                string dummyVor = WortUm2.Substring(0, 1);
                dummyVor = dummyVor.ToUpper();
                string dummyRest = WortUm2.Substring(1, Zeichenanzahl - 1);
                dummyRest = dummyRest.ToLower();
                WortUm2 = dummyVor + dummyRest;

                // With the flag set, any two-letter first word becomes all caps: "eu" gives "EU".
                if (ZweiZeichenImmerGross == true)
                {
                    if (WortUm2.Length == 2)
                    {
                        WortUm2 = WortUm2.ToUpper();
                    }
                }

                // Only the first letter after a dash is uppercased: "müller-lüd" gives "Müller-Lüd".
                int intDashPos = WortUm2.IndexOf("-", 1);
                if (intDashPos > 0)
                {
                    string Wort2 = WortUm2.Substring(0, intDashPos);
                    string Wort3 = WortUm2.Substring(intDashPos + 1, WortUm2.Length - intDashPos - 1);
                    WortUm2 = Wort2 + "-" + (Wort3.Length > 0 ? Wort3.Substring(0, 1).ToUpper() + Wort3.Substring(1) : "");
                }
                // A missing second word makes Split(' ')[1] throw, and the catch returns just the
                // first word. The block below works the same way and returns two words when a
                // third is missing.
                try
                {
                    WortUm0 = str1.Split(' ')[1];

                    int Zeichenanzahl0 = WortUm0.Length;
                    string dummy0Vor = WortUm0.Substring(0, 1);
                    dummy0Vor = dummy0Vor.ToUpper();
                    string dummy0Rest = WortUm0.Substring(1, Zeichenanzahl0 - 1);
                    dummy0Rest = dummy0Rest.ToLower();
                    WortUm0 = dummy0Vor + dummy0Rest;

                    if (ZweiZeichenImmerGross == true)
                    {
                        if (WortUm0.Length == 2)
                        {
                            // In the second word only, "Pp" keeps its mixed case, while other
                            // two-letter words are uppercased.
                            if (WortUm0 == "Pp")
                            {
                                //nix
                            }
                            else
                            {
                                WortUm0 = WortUm0.ToUpper();
                            }
                        }
                    }
                }
                catch
                {
                    return WortUm2;
                }


                try
                {
                    WortUm1 = str1.Split(' ')[2];
                    int Zeichenanzahl1 = WortUm1.Length;
                    string dummy1Vor = WortUm1.Substring(0, 1);
                    dummy1Vor = dummy1Vor.ToUpper();
                    string dummy1Rest = WortUm1.Substring(1, Zeichenanzahl1 - 1);
                    dummy1Rest = dummy1Rest.ToLower();
                    WortUm1 = dummy1Vor + dummy1Rest;
                    if (ZweiZeichenImmerGross == true)
                    {
                        if (WortUm1.Length == 2)
                        {
                            WortUm1 = WortUm1.ToUpper();
                        }
                    }
                }
                catch
                {
                    return WortUm2 + ' ' + WortUm0;
                }
                return WortUm2 + ' ' + WortUm0 + ' ' + WortUm1;
            }
            else
            {
                //nur erstes Wort
                string dummyVor = str1.Substring(0, 1);
                // Single-word mode: "hANS peter" gives "Hans peter". Only the very first character
                // is uppercased, and everything after it is lowered.
                dummyVor = dummyVor.ToUpper();
                string dummyRest = str1.Substring(1, intI - 1);
                dummyRest = dummyRest.ToLower();
                strI = dummyVor + dummyRest;
                return strI;
            }
        }

        /// <summary>
        /// Removes characters by code in several passes, some of them optional. Each pass walks the
        /// text backwards and prepends the kept characters, so their order is preserved.
        /// </summary>
        public string SonderzeichenEntfernen(string TextZeile,
                                            bool bolLeerzeichenStattNull = false,
                                            string strAusnahmen = "",
                                            bool bolKeineZeilenwechselEntfernen = false,
                                            bool bolAnfuehrungsZeichenEntfernen = false,
                                            bool bolDateiAnfangSonderzeichenEntfernen = false)
        {
            TextZeile = TextZeile.Trim();
            string s1;

            //NEU 27.09.2016: 
            //Unicode-Reste eines Dateianfangs entfernen
            if (TextZeile.Length > 0)
            {
                // The four listed codes are dropped anywhere in the text, not only at its start.
                if (bolDateiAnfangSonderzeichenEntfernen == true)
                {
                    s1 = "";
                    char[] CZeile = TextZeile.ToCharArray();
                    for (int intI = TextZeile.Length - 1; intI > -1; intI -= 1)
                    {
                        Char u = CZeile[intI];
                        int intU = u;
                        switch (intU)
                        {
                            case 187:
                                break;
                            case 191:
                                break;
                            case 234:
                                break;
                            case 239:
                                break;
                            default:
                                s1 = TextZeile.Substring(intI, 1) + s1;
                                break;
                        }
                    }
                    TextZeile = s1;
                }
            }

            //NEU 26.09.2016: 
            //Anführungszeichen " und ' entfernen
            if (TextZeile.Length > 0)
            {
                if (bolAnfuehrungsZeichenEntfernen == true)
                {
                    s1 = "";
                    char[] CZeile = TextZeile.ToCharArray();
                    for (int intI = TextZeile.Length - 1; intI > -1; intI -= 1)
                    {
                        Char u = CZeile[intI];
                        int intU = u;
                        switch (intU)
                        {
                            case 34:
                                break;
                            case 39:
                                break;
                            default:
                                s1 = TextZeile.Substring(intI, 1) + s1;
                                break;
                        }
                    }
                    TextZeile = s1;
                }
            }

            // This pass always runs: asterisks, backticks and acute accents are removed whatever
            // the flags are.
            s1 = "";
            char[] Zeichen = TextZeile.ToCharArray();
            for (int intI = TextZeile.Length - 1; intI > -1; intI -= 1)
            {
                Char c = Zeichen[intI];
                int intC = c;
                switch (intC)
                {
                    case 42:  //*
                        break;
                    case 96:  //`
                        break;
                    case 180: // ´
                        break;
                    default:
                        s1 = TextZeile.Substring(intI, 1) + s1;
                        break;
                }
            }
            TextZeile = s1;

            //NEU 27.05.2016:
            //Ausnahmen umproggen

            if (TextZeile.Length > 0)
            {
                // An "&" anywhere in strAusnahmen removes every "&" from the text.
                if (strAusnahmen.Contains("&"))
                {
                    TextZeile = TextZeile.Replace("&", "");
                }
            }

            if (bolLeerzeichenStattNull == false)
            {
                //Anfang+Ende=Leer für alle Fälle
                if (TextZeile.Length == TextZeile.Trim().Length)
                {
                    TextZeile = TextZeile.Trim();
                }
            }

            // A single replace pass turns each pair of spaces into one, so four spaces become two.
            TextZeile = TextZeile.Replace("  ", " ");

            return TextZeile;

        }

        /// <summary>
        /// Returns the text left or right of the first separator. Unless bolLeerzeichenIgnorieren
        /// is true, a space also counts as a separator. For example, "abc=12 x" with "rechts" and
        /// "=" gives "12 x", but "ab c=1" gives "c=1" because the space comes first. If no
        /// separator is found, the result is "".
        /// </summary>
        public string Nummerisolieren(string TextZeile, string Seite, string Trennzeichen = "\t", bool bolLeerzeichenIgnorieren = false)
        {
            short Zeichenanzahl = 0;
            int intU = 0;

            TextZeile = TextZeile.Trim();
            if (TextZeile == "") { return ""; }

            Seite = Seite.Trim();
            if (Seite == "") { return ""; }

            int intLast = TextZeile.Length - 1;

            Seite = Seite.ToLower();

            bool bolZeichenGefunden = false;

            switch (Seite)
            {
                case "links":
                case "rechts":
                    // Each character is compared with Trennzeichen as a one-character string, so
                    // the separator must be a single character to match.
                    for (short i = 0; i < TextZeile.Length; i++)
                    {

                        if (bolLeerzeichenIgnorieren == true)
                        {
                            if (TextZeile.Substring((int)i, 1) == Trennzeichen)
                            {
                                intU = i;
                                bolZeichenGefunden = true;
                                break;
                            }
                        }
                        else
                        {
                            if (TextZeile.Substring((int)i, 1) == " " || TextZeile.Substring((int)i, 1) == Trennzeichen)
                            {
                                intU = i;
                                bolZeichenGefunden = true;
                                break;
                            }
                        }
                    }

                    if (bolZeichenGefunden == true)
                    {
                        switch (Seite)
                        {
                            case "links":
                                TextZeile = TextZeile.Substring(0, intU);
                                break;
                            case "rechts":
                                // The length intLast - intU runs from just after the separator to
                                // the end of the trimmed text.
                                TextZeile = TextZeile.Substring(intU + 1, intLast - intU);
                                break;
                        }
                        return TextZeile;
                    }
                    return "";

                default:
                    // Any other Seite must parse as a short, or short.Parse throws. Even a number
                    // returns "".
                    Zeichenanzahl = short.Parse(Seite);
                    return "";

            }

        }



    }
}
