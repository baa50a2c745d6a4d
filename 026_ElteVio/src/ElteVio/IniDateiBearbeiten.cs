using System;
using System.Windows.Forms;
using System.IO;

namespace ElteVio
{

    public class IniDateiBearbeiten
    {

        //Dies ist eine Sammlung von Funktionen, die speziell für Ini-Dateien gebraucht werden.
        //Aufgerufen wird die Funktion immer mit dem Inhalt der Inidatei, dann mit dem Kapitelnamen wo er suchen muss. Dann mit dem zu suchenden
        //Schlüsselnamen.


        public string INIStringHolen(string DateiInhalt, string Kapitel, string Schluessel, string Vorlage = "")
        {
            //Hiermit holt man von einem INI-Dateiteil den Schlüsselwert. DateiInhalt muss vorher eingelesen werden.
            //Vorlage wird zurückgegeben, wenn der Wert nicht vorhanden ist.

            string strKomplett = "";


            bool bolKapitelgefunden = false;

            StringReader strReader = new StringReader(DateiInhalt);

            do
            {
                strKomplett = strReader.ReadLine();

                if (strKomplett != null)
                {

                    if (bolKapitelgefunden == true)
                    {
                        if (strKomplett.Length > 1)
                        {
                            bool bolKapitel = strKomplett.Substring(0, 1) == "[";
                            if (bolKapitel == true)
                            {
                                //Kapitel wieder beendet
                                return Vorlage;
                            }
                        }
                    }

                    // The section header must match exactly, with no surrounding spaces.
                    if (strKomplett == "[" + Kapitel + "]")
                    {
                        //Kapitel angekommen
                        bolKapitelgefunden = true;
                    }

                    if (bolKapitelgefunden == true)
                    {
                        if (strKomplett.Length > 0 && strKomplett.Substring(0, 1) != "[")
                        {
                            if (strKomplett.Length > Schluessel.Length)  //Zeile mit Name ist länger als Schlüssel
                            {
                                // The key must start the line and be directly followed by "=", so
                                // "Key =" is not found.
                                if (strKomplett.Substring(0, Schluessel.Length + 1) == Schluessel + "=")
                                {
                                    string[] Trennen = strKomplett.Split(new char[] { '=' }, 2);       //Zeile mit name=text wird an = geteilt
                                    // Everything after the first "=" is returned; "a=b=c" gives
                                    // "b=c".
                                    string Namenstext = Trennen[1];
                                    return Namenstext;
                                }
                            }
                        }
                    }

                }

            } while (strKomplett != null);

            return Vorlage;

        }




        /// <summary>
        /// Returns the changed text and does not write to disk; the log, blank and error-log
        /// parameters are unused.
        /// </summary>
        public string INISpeichern(string DateiInhalt, string Kapitel, string Schluessel, string Wert,
                bool bolKeinProtokollEintrag = false, int intLeerzeichenVorher = 0, bool bolInsFehlerprotokoll = false)
        {
            //Hiermit kann man Schlüssel in einen Ini-Dateiinhalt schreiben. Die Funktion erkennt ob das Kapitel vorhanden 
            //ist, oder noch nicht. Neue Kapitel werden ans Ende geschrieben.

            //Eingabe: ganzen Dateinhalt der INI-Datei übergeben


            //Sicherheit
            Kapitel = Kapitel.Trim();
            Schluessel = Schluessel.Trim();
            // An empty section or key leaves the content unchanged.
            if (Kapitel == "" | Schluessel == "")
            {
                return DateiInhalt;
            }

            //Initialisierung
            string inHalt = "";
            string Teil1 = "";
            string Teil2 = "";
            string vorhandeneZeichenkette = "";

            string KapitelName = "[" + Kapitel + "]";
            string zuSpeichernderText = Schluessel + "=" + Wert;

            //gibt es überhaupt das Kapitel
            bool bolKapitelvorhanden = DateiInhalt.Contains(KapitelName);

            if (bolKapitelvorhanden == false)
            {
                //Kapitel nicht vorhanden: am Ende der Datei werden Kapitel und Schlüssel angefügt.
                DateiInhalt += Environment.NewLine;
                DateiInhalt += KapitelName + Environment.NewLine;
                DateiInhalt += zuSpeichernderText + Environment.NewLine;

                return DateiInhalt;
            }


            int intKapitelstart = DateiInhalt.IndexOf(KapitelName, 0);
            Teil1 = DateiInhalt.Substring(0, intKapitelstart);


            // The search for the next section starts three characters into the header, so a "["
            // inside the header name itself is not taken for the next section.
            int intKapitelwechsel = DateiInhalt.IndexOf("[", intKapitelstart + 3);

            if (intKapitelwechsel > 0)        //wenn ein weiteres Kapitel folgt
            {
                Teil2 = DateiInhalt.Substring(intKapitelwechsel);
                // The minus one leaves out the character before the next "[", normally the "\n" of
                // the line break.
                vorhandeneZeichenkette = DateiInhalt.Substring(intKapitelstart, intKapitelwechsel - intKapitelstart - 1);
            }
            else        //Kapitel steht am Ende der Datei
            {
                vorhandeneZeichenkette = DateiInhalt.Substring(intKapitelstart, DateiInhalt.Length - intKapitelstart);
            }


            //Ab jetzt Inhalt in Array bringen und Schlüssel suchen
            string[] Zeilenteilung = vorhandeneZeichenkette.Split(new char[] { '\n' });
            string Suchteil = Schluessel + "=";
            string zuändernderText = "";


            // Every piece is searched, including the last one after the final "\n".
            int intAnzahlVorgefunden = Zeilenteilung.Length;

            for (int intI = 0; intI < intAnzahlVorgefunden; intI++)
            {
                string Zeile = Zeilenteilung[intI];

                //Schluessel suchen
                if (Zeile.StartsWith(Suchteil, StringComparison.Ordinal))
                {
                    zuändernderText = Zeile;        //gewünschte Zeile gefunden. Zum ändern

                    Texte mTexte = new Texte();

                    //Teil hinter = holen
                    string Suchstring = mTexte.Nummerisolieren(zuändernderText, "rechts", "=");

                    //2017.02.04: /r wegnehmen. Sonst nie korrekt abgleichbar.
                    Suchstring = Suchstring.Replace("\r", "");

                    if (Suchstring == Wert)
                    {          //ist der Wert bereits drin? Fertig, kein weiteres Speichern.
                        return DateiInhalt;
                    }

                    string Ersatztext = Schluessel + "=" + Wert + Environment.NewLine;

                    zuändernderText = zuändernderText.Replace("\r", "");
                    // Only this line is replaced; the section is then joined again.
                    Zeilenteilung[intI] = Zeile.Replace(zuändernderText, Ersatztext);
                    vorhandeneZeichenkette = string.Join("\n", Zeilenteilung);

                    // Ersatztext brings its own line break, so the doubled break left by the old
                    // "\r" is merged.
                    vorhandeneZeichenkette = vorhandeneZeichenkette.Replace("\r\n\r\n", "\r\n");
                    string dummy = Teil1 + vorhandeneZeichenkette + Teil2;
                    return dummy;
                }

            }


            //wenn die Funktion bis hier ausgeführt wird, wurde der Schlüssel nicht gefunden und wird am Ende des Kapitels angehängt

            string Merkwert = Schluessel + "=" + Wert + Environment.NewLine;
            vorhandeneZeichenkette = vorhandeneZeichenkette + Environment.NewLine + Merkwert;
            vorhandeneZeichenkette = vorhandeneZeichenkette.Replace("\r\r", "\r");
            vorhandeneZeichenkette = vorhandeneZeichenkette.Replace("\r\n\r\n", "\r\n");

            string Merkwert0 = Teil1 + vorhandeneZeichenkette + Teil2;
            return Merkwert0;

        }




    }
}
