using System;
using System.Text;
using System.IO;
using AldaDor;
using ElteVio;


namespace ElteVio
{
    public class FunktionenFuerIni
    {

        AldaDor.Protokolle Prot = new AldaDor.Protokolle();
        private readonly ZahlenUmwandeln MacheTextInLong = new ZahlenUmwandeln();

        public FunktionenFuerIni()
        {
        }

        //===> gibt den angeforderten INI-Abschnitt als String zurück 
        public string INIKapitelHolen(string INIDateiInhalt, string KapitelName)
        {
            string IniKapitelInhalt = "";
            // The header is found anywhere in the text, not only at the start of a line. The
            // returned part includes the header and runs to the next "[", or to the end when there
            // is none.
            int posKapitelstart = INIDateiInhalt.IndexOf("[" + KapitelName + "]");

            if (posKapitelstart != -1)
            {
                int posNaechstesKapitel = INIDateiInhalt.IndexOf("[", posKapitelstart + 1);
                if (posNaechstesKapitel == -1)
                {
                    IniKapitelInhalt = INIDateiInhalt.Substring(posKapitelstart);
                }
                else
                {
                    IniKapitelInhalt = INIDateiInhalt.Substring(posKapitelstart, posNaechstesKapitel - posKapitelstart);
                }

            }


            return IniKapitelInhalt;
        }
        //===> gibt einen Zahlenwert innerhalb eines INI-Kapitels zurück 
        public int INIZahlHolen(string Dateiname, string Kapitel, string Zeile, int Vorlage = 0)
        {
            // Vorlage goes in as text and is parsed back by TextInLong, so a missing entry gives
            // Vorlage.
            string strErgebnis = INIStringHolen(Dateiname, Kapitel, Zeile, Vorlage.ToString());
            int Ergebnis = MacheTextInLong.TextInLong(strErgebnis);
            return Ergebnis;
        }
        //===> gibt einen Eintrag in einem INI-String zurück 
        public string INIStringHolenAusKapitel(string KapitelInhalt, string Schluessel)
        {
            string Ergebnis = "";

            // If the key is missing, an empty string comes back. A key on the last line with no
            // line break after it is read to the end of the text.
            int posSchluessel = KapitelInhalt.IndexOf(Schluessel + "=");
            if (posSchluessel == -1) return Ergebnis;
            int posEOL = KapitelInhalt.IndexOf(Environment.NewLine, posSchluessel + 1);
            if (posEOL == -1) posEOL = KapitelInhalt.Length;
            string ganzeZeile = KapitelInhalt.Substring(posSchluessel, posEOL - posSchluessel);
            // Everything after the first "=" is returned, so a value may itself contain "=".
            Ergebnis = ganzeZeile.Substring(Schluessel.Length + 1);



            return Ergebnis;

        }


        //===> holt einen INI-String aus einer INI-Datei 
        public string INIStringHolen(string Dateiname, string Kapitel, string Zeile, string Vorlage = "")
        {


            bool Existiert = File.Exists(Dateiname);
            if (Existiert == false)
            {
                return Vorlage;
            }

            bool KapitelGefunden = false;



            // Reads as UTF-8, the same encoding INISpeichern uses with ReadAllLines and
            // WriteAllLines; a file that is no valid UTF-8 (ANSI) is read as UTF-7 as before.
            Encoding Kodierung = Encoding.UTF8;
            try { new UTF8Encoding(false, true).GetString(File.ReadAllBytes(Dateiname)); }
            catch (DecoderFallbackException) { Kodierung = Encoding.UTF7; }
            foreach (string aktuelleZeile in System.IO.File.ReadLines(Dateiname, Kodierung))
            {
                if (KapitelGefunden)
                {
                    if (aktuelleZeile.Length > 1)
                    {
                        if (aktuelleZeile.Substring(0, 1) == "[")
                        {
                            // neues Kapitel ohne Treffer, dann Vorlage wieder raus reichen 
                            return Vorlage;
                        }
                    }
                }

                if (aktuelleZeile == "[" + Kapitel + "]")
                {
                    KapitelGefunden = true;
                }

                // nach dem Kapitel ist das zu suchende fest/unveränderlich 
                if (KapitelGefunden)
                {
                    // The line must be longer than the key plus "=", so an empty value after "="
                    // is never found and Vorlage comes back.
                    if (aktuelleZeile.Length > 1 && aktuelleZeile.Length > Zeile.Length + 1)
                    {
                        if (aktuelleZeile.Substring(0, 1) != "[")
                        {
                            if (aktuelleZeile.Substring(0, Zeile.Length + 1) == Zeile + "=")
                            {
                                string Ergebnis = aktuelleZeile.Substring(Zeile.Length + 1);
                                return Ergebnis;
                            }
                        }
                    }

                }

            }


            return Vorlage;
        }




        // entwurf einer neuen Speicherroutine für ini-Dateien. damit soll man auch Einträge schreiben können, die nicht im GERÜST vorhanden sind 

        public void INISpeichern(string Dateiname, string Kapitel, string Schluessel, string Wert, bool KeinProtokollEintrag = false, short LeerzeichenVorher = 0, bool InsFehlerprotokoll = false, string Kennung = "")
        {
            //---> wenn die ini_Datei existiert 
            bool blDateiexitiert = File.Exists(Dateiname);


            //' wenn die Datei nicht vorhanden, erstellen 
            if (!blDateiexitiert)
            {

                //'Datum für die Erstellung der INI-Datei 
                DateTime uhrzeit = DateTime.Now;
                // Format "D" gives the long date of the current culture; the leading ";" makes the
                // line a comment.
                string inienrstellt = ";Diese Datei wurde am " + uhrzeit.ToString("D") + " um " + uhrzeit.ToString("HH:mm:ss") + " Uhr automatisch erstellt." + Environment.NewLine;

                Dateien Dtn = new Dateien();
                Dtn.TextDateiSchreiben(Dateiname, inienrstellt, false, false, "");
            }




            //'Lese die INI-Datei in das Array strTexte ein 
            string[] strTexte = System.IO.File.ReadAllLines(Dateiname);

            // One extra slot holds the line inserted into the found section.
            string[] NeuistestTexte = new string[strTexte.Length + 1];

            string lokaleKapitelliste;
            string Texteschluessel;
            int lokaleLaenge;                            //'Zeilen nummer
            int lokaleKapitelstelle;
            bool blInhaltergaenzen;            //' Schreibvariable
            bool blNeueZeileEinschieben;
            bool lokalHatsStattgefunden;



            lokaleKapitelliste = "";
            Texteschluessel = "";

            blInhaltergaenzen = false;

            //'Hier werden die Texte in der ini-Datei gelesen und wenn Schluessel = Texteschluessel ist, wird der Text in der INI-Datei neu geschrieben

            lokaleLaenge = 0;

            blNeueZeileEinschieben = false;
            lokalHatsStattgefunden = false;
            lokaleKapitelstelle = 0;




            foreach (string aktuelleZeile in strTexte)
            {
                lokaleLaenge = lokaleLaenge + 1;
                string aktuelleZeileTrim = aktuelleZeile.Trim();
                // Headers are detected after trimming, but section names are compared exactly, so
                // case and spaces must match.
                if (aktuelleZeileTrim.StartsWith("[") && aktuelleZeileTrim.EndsWith("]"))
                {
                    //' aktuelles Kapitel holen 
                    lokaleKapitelliste = aktuelleZeileTrim.Substring(1, aktuelleZeileTrim.Length - 2);
                    Texteschluessel = "";
                    if (lokaleKapitelliste == Kapitel)
                    {
                        lokaleKapitelstelle = lokaleLaenge;
                    }
                }
                else
                {
                    // The key is the raw text before the first "=", so a line with leading spaces
                    // never matches.
                    Texteschluessel = aktuelleZeile.Split('=')[0];
                }

                if (lokaleKapitelliste == Kapitel && Texteschluessel == Schluessel)
                {
                    blInhaltergaenzen = true;

                    //' schluessel gefunden, Inhalt überprüfen 

                    try
                    {
                        // A line without "=" throws here, and the empty catch skips it.
                        string aktuellerInhalt = aktuelleZeile.Split('=')[1];
                        if (Wert != aktuellerInhalt)
                        {
                            // alten Inhalt ersetzen 
                            strTexte[lokaleLaenge - 1] = Schluessel + "=" + Wert;
                            lokalHatsStattgefunden = true;
                            if (KeinProtokollEintrag == false)
                            {
                            Prot.ProtokollEintragSchreiben(Kennung, "INISpeichern: " + Kapitel + " / " + Schluessel + " / " + Wert + " / " + Dateiname, LeerzeichenVorher, 10, "");
                            }
                        }
                    }
                    catch
                    {
                    }
                }


            }



            // Runs also when the section does not exist; then lokaleKapitelstelle is 0, every line
            // shifts down one and slot 0 stays null, and WriteAllLines writes it as an empty line.
            if (blInhaltergaenzen == false)
            {
                //'Schluessel nicht gefunden, Inhalt im Kapitel einfügen 
                for (int ln = 0; ln < lokaleLaenge; ln++)
                {
                    if (ln < (lokaleKapitelstelle - 1))
                    {
                        NeuistestTexte[ln] = strTexte[ln];
                    }
                    else if (ln == (lokaleKapitelstelle - 1))
                    {
                        NeuistestTexte[ln] = strTexte[ln];
                        // The new key goes directly below the section header, ahead of the
                        // existing entries.
                        NeuistestTexte[ln + 1] = Schluessel + "=" + Wert;
                        blNeueZeileEinschieben = true;

                        if (KeinProtokollEintrag == false)
                        {
                        Prot.ProtokollEintragSchreiben(Kennung, "INISpeichern: " + Kapitel + " / " + Schluessel + " / " + Wert + " / " + Dateiname, LeerzeichenVorher, 10, "");
                        }
                    }
                    else
                    {
                        NeuistestTexte[ln + 1] = strTexte[ln];
                    }
                }
            }

            if (blNeueZeileEinschieben)
            {
                //' in die Datei schreiben 
                System.IO.File.WriteAllLines(Dateiname, NeuistestTexte);
                // Resetting this stops the second write, so only the inserted version is saved.
                lokalHatsStattgefunden = false;
            }


            if (lokalHatsStattgefunden)
            {
                //' in die Datei schreiben 
                System.IO.File.WriteAllLines(Dateiname, strTexte);
            }

            // With no section found, the header and the entry are appended with "\n" only, not
            // Environment.NewLine.
            if (lokaleKapitelstelle == 0)
            {
                System.IO.File.AppendAllText(Dateiname, "\n[" + Kapitel + "]");
                System.IO.File.AppendAllText(Dateiname, "\n" + Schluessel + "=" + Wert);

                if (KeinProtokollEintrag == false)
                {
                Prot.ProtokollEintragSchreiben(Kennung, "INISpeichern: " + Kapitel + " / " + Schluessel + " / " + Wert + " / " + Dateiname, LeerzeichenVorher, 10, "");
                }

            }

        }
    }

}
