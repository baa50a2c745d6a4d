/*
 * Reads and updates INI-style text held in a string, not a file. INIStringHolen scans the text
 * line by line for a key inside a named section. INISpeichern returns a new copy of the text in
 * which the key is replaced, added to its section, or added together with a new section at the
 * end. The two methods share no state. The input string is left as it is, so the caller must keep
 * the returned string.
 */
using System;
using System.Linq;
using System.IO;

namespace ElteVio
	{
    public class IniDateiBearbeiten
		{

        #region INI_einzelne_Datei

        /// <summary>
        /// The header must equal the whole line with no trimming. The key must start the line and
        /// is compared case-sensitively. Vorlage comes back when the section is missing, the key is
        /// absent, or another header is reached first.
        /// </summary>
        public string INIStringHolen(string DateiInhalt, string Kapitel, string Schluessel, string Vorlage = "")
        {
            string Dateizeile;
            bool bolKapitelGefunden = false;

            StringReader reader = new StringReader(DateiInhalt);


            do
            {
                Dateizeile = reader.ReadLine();
                
                // ReadLine gives null at the end of the text, which skips this block and ends the
                // loop.
                if (Dateizeile != null)
                {
                    if (bolKapitelGefunden)
                    {
                        // Only lines of two or more characters that start with "[" end the
                        // section. This check runs before the header test, so the matching header
                        // itself does not end the search.
                        if (Dateizeile.Length > 1)
                        {
                            if (Dateizeile.Substring(0, 1) == "[")
                            {
                                // neues Kapitel ohne Treffer, dann Vorlage wieder raus reichen 
                                return Vorlage;
                            }
                        }
                    }

                    if (Dateizeile == "[" + Kapitel + "]")
                    {
                        bolKapitelGefunden = true;
                    }

                    // nach dem Kapitel ist das zu suchende fest/unveränderlich 
                    if (bolKapitelGefunden && Dateizeile.Length > 0 && Dateizeile.Substring(0, 1) != "[")
                    {
                        // A line longer than the key leaves room for the key plus "=", so the
                        // Substring below stays in range. "Key=" with nothing after it returns "".
                        if (Dateizeile.Length > Schluessel.Length)
                        {
                            if (Dateizeile.Substring(0, Schluessel.Length + 1) == Schluessel + "=")
                            {
                                // Everything after the first "=" is returned, so "Pfad=a=b" gives
                                // "a=b".
                                string Ergebnis = Dateizeile.Substring(Schluessel.Length + 1);
                                return Ergebnis;
                            }
                        }
                    }

                }

            }
            while (Dateizeile != null);

            // nix gefunden, mit der Vorlage weiter machen 
            return Vorlage;


        }




        public string INISpeichern(string DateiInhalt, string Kapitel, string Schluessel, string Wert, bool bolKeinProtokollEintrag = false, int intLeerzeichenVorher = 0, bool bolInsFehlerprotokoll = false)
        {
            Kapitel = Kapitel.Trim();
            Schluessel = Schluessel.Trim();
            // A section or key that is blank after trimming returns the text untouched, so no "[]"
            // header or "=value" line is produced.
            if (Kapitel == "" || Schluessel == "")
            {
                return DateiInhalt;
            }

            string bis = "";
            string af = "";
            string Abschnitt;
            string Zeilen;
            string Ausgabestring;
            string Suchtodesstern = "[" + Kapitel + "]";
            string NeueZeile = Schluessel + "=" + Wert;
            bool bolGesuchtesKapitelVorhanden = DateiInhalt.Contains(Suchtodesstern);

            // A missing section goes at the very end, after a line break, followed by the key line
            // and its own line break.
            if (!bolGesuchtesKapitelVorhanden)
            {
                DateiInhalt = DateiInhalt + System.Environment.NewLine;
                DateiInhalt = DateiInhalt + Suchtodesstern + System.Environment.NewLine;
                DateiInhalt = DateiInhalt + NeueZeile + System.Environment.NewLine;
                return DateiInhalt;

            }



            // bis is everything before the first header occurrence, and j is the next "[" after
            // it. af is the rest from j, or stays "" when this is the last section.
            int i = DateiInhalt.IndexOf(Suchtodesstern, 0);
            bis = DateiInhalt.Substring(0, i);
            int j = DateiInhalt.IndexOf("[", i + 3);
            if (j > 0)
            {
                af = DateiInhalt.Substring(j);
                // Abschnitt runs up to the character just before the next "[", so its last line
                // keeps its line break.
                Abschnitt = DateiInhalt.Substring(i, j - i);
            }
            else
            {
                // das muss der Letzte abschnitt in der Liste sein 
                Abschnitt = DateiInhalt.Substring(i, DateiInhalt.Length - i);
            }

            // Splitting on '\n' alone leaves a trailing '\r' on each CRLF line, which is why lines
            // are trimmed for the test and '\r' is stripped before comparing and replacing.
            string[] ZeilenListe = Abschnitt.Split('\n');
            string Suchstring = Schluessel + "=";
            string TreffferZeile = "";

            int ende = ZeilenListe.Length - 1;
            // -1 weil letzte Zeile immer leer ist 
            for (int x = 0; x < ende; x++)
            {
                string aktuelleZeile = ZeilenListe[x].Trim();
                // The trimmed line has to start with the key, so "AltKey=" does not match when the
                // key is "Key".
                if (aktuelleZeile.StartsWith(Suchstring, StringComparison.Ordinal))
                {
                    TreffferZeile = ZeilenListe[x];
                    
                    Texte curTexte = new Texte();

                    // The value is taken from the matched line by Texte.Nummerisolieren using
                    // "rechts" and "=". When it equals Wert, the original text is returned
                    // unchanged.
                    string TraindesGleich = curTexte.Nummerisolieren(TreffferZeile, "rechts", "=", false);
                    TraindesGleich = TraindesGleich.Replace("\r", "");


                    if (TraindesGleich == Wert)
                    {
                        return DateiInhalt;
                    }
                    
                    


                    string mnaa = Schluessel + "=" + Wert + System.Environment.NewLine;
                    TreffferZeile = TreffferZeile.Replace("\r", "");
                    // Example: "\nX=1\r\n" becomes "\nX=2\r\n\r\n" and then collapses to
                    // "\nX=2\r\n". The collapse also shortens any blank-line run elsewhere in the
                    // section.
                    Abschnitt = Abschnitt.Replace("\n" + TreffferZeile, "\n" + mnaa);
                    Abschnitt = Abschnitt.Replace("\r\n\r\n", "\r\n");

                    Ausgabestring = bis + Abschnitt + af;
                    return Ausgabestring;

                }
            }


            // muss hier bleiben, sonst denkt er am Datenbankende es werde nicht gespeichert wenn das Kapitel am ende einer Liste steht 
            string NeuerAbschnitt = Schluessel + "=" + Wert + System.Environment.NewLine;
            // Example: "[A]\r\nX=1\r\n" plus "\r\n" and "Y=2\r\n" collapses to
            // "[A]\r\nX=1\r\nY=2\r\n".
            Abschnitt = Abschnitt + System.Environment.NewLine + NeuerAbschnitt;
            Abschnitt = Abschnitt.Replace("\r\r", "\r");
            Abschnitt = Abschnitt.Replace("\r\n\r\n", "\r\n");

            string Ausgabestring581 = bis + Abschnitt + af;
            return Ausgabestring581;



        }




        #endregion
    }
}
