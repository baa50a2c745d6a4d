/*
 * Reads and writes key=value entries in sectioned text files and logs each change. INIStringHolen
 * scans a file line by line for a key inside a named section, and INIZahlHolen turns that text
 * into an int through ZahlenUmwandeln. INIKapitelHolen and INIStringHolenAusKapitel work on text
 * that is already loaded. INISpeichern reads the whole file, then either replaces the key line,
 * inserts it under its section or appends a new section, and logs through Protokolle.
 */
using System;
using System.IO;
using AldaDor;

namespace ElteVio
{


    public class FunktionenFuerIni
    {
        /// <summary>
        /// Helper instances: Prot writes the change entries of INISpeichern, and MacheTextInLong
        /// parses the values for INIZahlHolen.
        /// </summary>
        Protokolle Prot = new Protokolle();
        ZahlenUmwandeln MacheTextInLong = new ZahlenUmwandeln();

        public string INIKapitelHolen(string INIDateiInhalt, string KapitelName)
        {
            //Rückgabe ist der Text vom Kapitel
            string strI = "";

            // The header must match exactly, brackets included. The section ends just before the
            // next "[" found anywhere after it, even one inside a value. For example,
            // "[A]\nx=1\n[B]" with A gives "[A]\nx=1\n", and a missing section gives "".
            int intStart = INIDateiInhalt.IndexOf("[" + KapitelName + "]");
            if (intStart != -1)
            {
                int intEnde = INIDateiInhalt.IndexOf("[", intStart + 1);
                if (intEnde == -1)
                {
                    strI = INIDateiInhalt.Substring(intStart);
                }
                else
                {
                    strI = INIDateiInhalt.Substring(intStart, intEnde - intStart);
                }
            }
            return strI;

        }

        public int INIZahlHolen(string Dateiname, string Kapitel, string Zeile, int Vorlage = 0)
        {

            //Hiermit holt man von einer INI-Datei einen Zahlenwert.

            string txt = INIStringHolen(Dateiname, Kapitel, Zeile, Vorlage.ToString());

            // The text is cut at the first comma and parsed, so "12,5" gives 12. The default is
            // passed in as text, so a missing file or key yields Vorlage. Non-numeric text makes
            // int.Parse throw.
            int intI = MacheTextInLong.TextInLong(txt);

            return intI;

        }

        public string INIStringHolenAusKapitel(string KapitelInhalt, string Schluessel)
        {

            string strKey = "";

            // A plain substring search for the first "Schluessel=" anywhere in the text. The value
            // runs up to the next Environment.NewLine, so both the key and that line ending must
            // be present for the Substring call.
            int intStart = KapitelInhalt.IndexOf(Schluessel + "=");
            int intEnde = KapitelInhalt.IndexOf(Environment.NewLine, intStart + 1);

            string txt = KapitelInhalt.Substring(intStart, intEnde - intStart);
            // The split has no limit, so only the text between the first and second "=" is
            // returned: "a=b=c" gives "b".
            string[] Teile = txt.Split(new char[] { '=' });

            strKey = Teile[1];

            return strKey;

        }

        public string INIStringHolen(string Dateiname, string Kapitel, string Zeile, string Vorlage = "")
        {

            //Hiermit holt man von einer INI-Datei einen Wert. Ist die Datei nicht vorhanden, wird Vorlage zurückgegeben.

            if (File.Exists(Dateiname) == false) { return Vorlage; }

            bool Kapitelgefunden = false;
            // Lines are decoded as UTF-7. After the section header, the first later line starting
            // with "[" ends the search with Vorlage, so only keys inside that section are found.
            foreach (string line in File.ReadLines(Dateiname, System.Text.Encoding.UTF7))
            {
                if (Kapitelgefunden == true)
                {
                    if (line.Length > 1)
                    {
                        bool bolKapitel = line.Substring(0, 1) == "[";
                        if (bolKapitel == true)
                        {
                            //Kapitel wieder beendet
                            return Vorlage;
                        }
                    }
                }

                if (line == "[" + Kapitel + "]")
                {
                    //Kapitel angekommen
                    Kapitelgefunden = true;
                }

                if (Kapitelgefunden == true)
                {
                    // A line must be longer than "key=" to match. An entry with an empty value
                    // ("key=") therefore falls through, and Vorlage is returned.
                    if ((line.Length > 1) && (line.Length > Zeile.Length + 1))
                    {
                        if (line.Substring(0, 1) != "[")
                        {                                       //Zeile mit Name ist länger als Schlüssel + NamenText
                            if (line.Substring(0, Zeile.Length + 1) == Zeile + "=")
                            {
                                // The limit of 2 keeps any further "=" in the value: "a=b=c" gives
                                // "b=c".
                                string[] Trennen = line.Split(new char[] { '=' }, 2);  //Zeile mit name=text wird an = geteilt
                                String Namenstext = Trennen[1];
                                return Namenstext;
                            }
                        }
                    }
                }
            }

            return Vorlage;
        }

        public void INISpeichern(string Dateiname, string Kapitel, string Schluessel, string Wert,
                            bool KeinProtokollEintrag = false, short LeerzeichenVorher = 0, bool InsFehlerprotokoll = false, string Kennung = "")
        {

            //Hiermit kann man Schlüssel in eine Ini-Datei schreiben. Die Funktion erkennt ob das Kapitel in der Datei vorhanden 
            //ist, oder noch nicht. Neue Kapitel werden ans Ende geschrieben.

            if (File.Exists(Dateiname) == false)
            {
                //DateiNotExist
                DateTime Vocabluebersetzen = DateTime.Now;
                // The new file gets one comment line with the long date and the time, and is
                // handed to Dateien.TextDateiSchreiben before it is read below.
                string s1 = ";Diese Datei wurde am " + Vocabluebersetzen.ToString("D") + " um " + Vocabluebersetzen.ToString(String.Format("HH:mm:ss")) + " Uhr automatisch erstellt." + Environment.NewLine;

                Dateien Dateiensteuern = new Dateien();
                Dateiensteuern.TextDateiSchreiben(Dateiname, s1);
            }


            string[] Dateiteile = System.IO.File.ReadAllLines(Dateiname);
            // One slot larger than the file, so that a key line can be inserted after the section
            // header.
            string[] BetragNeu = new string[Dateiteile.Length + 1];
            string strKapitel = "";
            string strSchluessel = "";
            int intZeilenanzahl = 0;
            bool Zeilenersetzen = false;
            bool Zeilenhinzufügen = false;
            bool KapitelVorhanden = false;
            int IntSpeicherzeile = 0;

            // The walk tracks the current section (from trimmed "[...]" lines) and the current key
            // (the text before the first "="). A header resets the key, so a header line never
            // matches. IntSpeicherzeile keeps the 1-based number of the last header equal to
            // Kapitel, or 0 if there is none.
            foreach (string Zeile in Dateiteile)
            {
                intZeilenanzahl += 1;

                string s2 = Zeile.Trim(); ;
                if (s2.StartsWith("[") && s2.EndsWith("]"))
                {
                    strKapitel = s2.Substring(1, s2.Length - 2);
                    strSchluessel = "";

                    if (strKapitel == Kapitel) { IntSpeicherzeile = intZeilenanzahl; }
                }
                else
                {
                    strSchluessel = Zeile.Split('=')[0];
                }

                if ((strKapitel == Kapitel) & (strSchluessel == Schluessel))
                {
                    KapitelVorhanden = true;

                    //Schluessel ist vorhanden 

                    try
                    {   //Wurde der Wert geändert?
                        // Only the piece between the first and second "=" is compared. A matching
                        // line without "=" throws here, and the catch ignores it. An unchanged
                        // value rewrites nothing and logs nothing.
                        string strText2 = Zeile.Split('=')[1];

                        if (Wert != strText2)
                        {
                            //es wurde geändert
                            Dateiteile[intZeilenanzahl - 1] = Schluessel + "=" + Wert;
                            Zeilenersetzen = true;

                            if (KeinProtokollEintrag == false)
                            {
                                Prot.ProtokollEintragSchreiben(Kennung, "INISpeichern: " + Kapitel + " / " + Schluessel + " / " + Wert + " / " + Dateiname, LeerzeichenVorher);
                            }

                        }
                    }
                    catch
                    {
                        //nix
                    }

                }

            }


            // The key is missing, so the lines are copied with "key=value" inserted right after
            // the header. For example, "[A]","x=1" with IntSpeicherzeile 1 becomes
            // "[A]","y=2","x=1". With no section (IntSpeicherzeile 0) nothing is inserted, and the
            // copy is never written.
            if (KapitelVorhanden == false)
            {
                for (int intA = 0; intA < intZeilenanzahl; intA++)
                {
                    if (intA < IntSpeicherzeile - 1)
                    {
                        BetragNeu[intA] = Dateiteile[intA];
                    }
                    else if (intA == IntSpeicherzeile - 1)
                    {
                        BetragNeu[intA] = Dateiteile[intA];
                        BetragNeu[intA + 1] = Schluessel + "=" + Wert;
                        Zeilenhinzufügen = true;

                        if (KeinProtokollEintrag == false)
                        {
                            Prot.ProtokollEintragSchreiben(Kennung, "INISpeichern: " + Kapitel + " / " + Schluessel + " / " + Wert + " / " + Dateiname, LeerzeichenVorher);
                        }
                    }
                    else
                    {
                        BetragNeu[intA + 1] = Dateiteile[intA];
                    }
                }
            }


            // The file is rewritten at most once. An inserted line rules out a replaced one,
            // because a replacement sets KapitelVorhanden.
            if (Zeilenhinzufügen == true)
            {
                System.IO.File.WriteAllLines(Dateiname, BetragNeu);
                Zeilenersetzen = false;
            }

            if (Zeilenersetzen == true)
            {
                System.IO.File.WriteAllLines(Dateiname, Dateiteile);
            }


            // The section is missing, so header and key line are appended with "\n" separators and
            // logged once.
            if (IntSpeicherzeile == 0)
            {

                //Kapitel wurde gar nicht gefunden, Kapitel UND Schlüssel neu hinzufügen
                System.IO.File.AppendAllText(Dateiname, "\n[" + Kapitel + "]");
                System.IO.File.AppendAllText(Dateiname, "\n" + Schluessel + "=" + Wert);

                if (KeinProtokollEintrag == false)
                {
                    Prot.ProtokollEintragSchreiben(Kennung, "INISpeichern: " + Kapitel + " / " + Schluessel + " / " + Wert + " / " + Dateiname, LeerzeichenVorher);
                }

            }



        }









    }
}
