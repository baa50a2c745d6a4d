using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;


namespace ElteVio
{
    class Datum
    {
        //Diese Funktion liefert den Kurzwochentag
        public string Kurzwochentag(DateTime Zeitpunkt)
        {

            string strREturn = "";
            // The "ddd" abbreviation follows the current culture, for example "Mo" under de-DE.
            string Wochentag10 = Zeitpunkt.ToString("ddd");

            strREturn = Wochentag10;

            return strREturn;
        }


    }

    class Farben
    {
        public Color GegenFarbe_sw(Color Farbe)
        {
            //Diese Funktion liefert zur Hintergrundfarbe eine lesbare 
            //Schriftfarbe Schwarz oder Weiss


            if (Farbe == Color.DarkRed)
            {
                return Color.White;
            }

            if (Farbe == Color.IndianRed)
            {
                return Color.White;
            }

            if (Farbe == Color.Green)
            {
                return Color.White;
            }


            return Color.Black;

        }

    }

class Umgebung
    {
        public Boolean ProgrammierOberflaeche()
        {
            //Sehr Rechnerabhaengig - immer pruefen!
            string vstudio = @"C:\vs\";
            string Pfad = Assembly.GetExecutingAssembly().Location;
            // The first six characters of the assembly path are compared with C:\vs\ and the first
            // seven with C:\vb6\. A match marks a development machine, which changes how mails are
            // sent.
            string PfadKurz = Pfad.Substring(0, 6);
            if (PfadKurz == vstudio)
            {
                return true;
            }
            else
            {
                string vb6 = @"C:\vb6\";
                string Pfad1 = Assembly.GetExecutingAssembly().Location;
                string PfadKurz1 = Pfad.Substring(0, 7);
                if (PfadKurz1 == vb6)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


    }


    class Programme
    {
        public Boolean ProgrammIstSchonOffen(string ProgrammBezeichnungOhneExe)
        {
            //Die ProgrammBezeichung aufgrund dieses Programmes auslesen, kann aber auch aufgrund einer uebergabe sein
            string strProgrammBezeichnung = "";        //Bezeichnung ohne Endung

            if (ProgrammBezeichnungOhneExe == "")
            {
                strProgrammBezeichnung = Path.GetFileName(Assembly.GetExecutingAssembly().Location);
                // The last four characters (.exe) are cut because ProcessName has no extension.
                strProgrammBezeichnung = strProgrammBezeichnung.Substring(0, strProgrammBezeichnung.Length - 4); //Endung .Exe entfernen
            }
            else
            {
                strProgrammBezeichnung = ProgrammBezeichnungOhneExe;
            }



            //Die eigene Ausfuehrung wird in der Prozessliste immer mitgezaehlt.
            //Deswegen ist das Programm erst dann schon offen, wenn mehr als ein Prozess mit diesem Namen laeuft.



            int intAufrufe = 0;   //Diese Aufrufe werden gezaehlt 
            Process[] processlist = Process.GetProcesses();     //Aktuelle prozess-Liste

            //Jetzt die Prozesse durchrechen und feststellen, ob das Programm schon einmal aufgerufen worden ist
            foreach (Process theprocess in processlist)
            {
                //Den Prozessnamen mit der strProgrammBezeichnung prüfen.
                if (theprocess.ProcessName == strProgrammBezeichnung)
                {
                    intAufrufe = intAufrufe + 1;
                }

                //Alle Prozesse wurden inzwischen berechnet
            }


            // The running process itself is always in the list, so only more than one match means
            // another instance.
            if (intAufrufe > 1)
            {
                //Es sind wirklich zwei Prozesse gestartet, also programm ist schon einmal aufgerufen worden
                return true;
            }
            else
            {
                //Nur einmal
                return false;
            }

        }

    }//Ende Klasse Programme




    class Eingabezeilen
        {
            //Diese Function funktioniert in jeder Eigabezeile
            //Bei diesem Aufruf muss der Parameter e an die Funktion uebergeben werden
            //Parameter Default Wert ist true, also wird es immer vorausgesetzt
            public Boolean Check_NumericKey(KeyPressEventArgs e, Boolean DezimalErlaubt = true, Boolean NegativErlaubt = true)
            {
                // Digits and backspace (8) are always accepted, the comma only with DezimalErlaubt
                // and the minus sign only with NegativErlaubt. A dot is rejected.
                if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
                {
                    return true;
                }
                else if (e.KeyChar == 8)
                {
                    return true;
                }
                else if (e.KeyChar == ',' && DezimalErlaubt)
                {
                    return true;
                }
                else if (e.KeyChar == '-' && NegativErlaubt)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            public void TextzeileInvertieren(TextBox Texteingabe)
            {
                Texteingabe.SelectAll();
            }
        }//Ende Klasse Eingabezeilen


    class Texte
    {
        //***********************************************************

        public string Nummerisolieren(string TextZeile, string Seite, string Trennzeichen = "\t", Boolean bolLeerzeichenIgnorieren = false)
        {
            //Diese Funktion entfernt einen numerischen Wert von einem Text 
            //mit mehreren Numerischen Werten

            //Es kann ein beliebiges Trennzeichen (Char) eingegeben werden, normal der Tabulator
            //Achtung: Wenn ein Leerschritt als Trennzeichen eingegeben wird, kommt es bei Plusminus-Texten (zB. "292 211 A7") zu Fehlern


            //Wenn ein bestimmter Wert vom rechten, bzw. linken Text abgetrennt werden soll
            int intTz;    //interne Zaehlervariable

            intTz = 0;

            TextZeile = TextZeile.Trim();

            if (TextZeile == "")
            {
                return "";
            }

            Seite = Seite.Trim();

            if (Seite == "")
            {
                return "";
            }

            //konstante Berechnung
            int intStart = TextZeile.Length - 1; //-1 kommt von Basiszahlverschiebung. Enthält es eine 1 Stelle, so ist das Ergebnis null!!!!!!!!!
            Seite = Seite.ToLower();

            //Boolean setzen
            Boolean gefunden = false;

            switch (Seite)
            {
                case "links":

                    for (intTz = 0; intTz < TextZeile.Length; intTz++)
                    {
                        //Schleifenzähler kommt von der Schleifengröße ab 0 aufsteigend nach oben.
                        if (bolLeerzeichenIgnorieren)
                        {
                            if (TextZeile.Substring(intTz, 1) == Trennzeichen)
                            {
                                intStart = intTz;
                                gefunden = true;
                                break;
                            }
                        }
                        else
                        {
                            if (TextZeile.Substring(intTz, 1) == " " || TextZeile.Substring(intTz, 1) == Trennzeichen)
                            {
                                intStart = intTz;
                                gefunden = true;
                                break;
                            }
                        }
                    }

                    if (gefunden)
                    {
                        //Ab Start nach links
                        //Text wird jetzt wirklich geschnitten
                        TextZeile = TextZeile.Substring(0, intStart);
                        return TextZeile;
                    }

                    return "";

                case "rechts":

                    for (intTz = 0; intTz < TextZeile.Length; intTz++)
                    {
                        if (bolLeerzeichenIgnorieren)
                        {
                            //Schleifenzaehler kommt von der Schleifengroesse ab 0 aufsteigend nach oben.
                            if (TextZeile.Substring(intTz, 1) == Trennzeichen)
                            {
                                intStart = intTz;
                                gefunden = true;
                                break;
                            }
                        }
                        else
                        {
                            if (TextZeile.Substring(intTz, 1) == " " || TextZeile.Substring(intTz, 1) == Trennzeichen)
                            {
                                intStart = intTz;
                                gefunden = true;
                                break;
                            }
                        }
                    }

                    if (gefunden)
                    {
                        //Ab Start nach rechts
                        //Text wird jetzt wirklich geschnitten
                        TextZeile = TextZeile.Substring(intStart + 1, TextZeile.Length - 1 - intStart);
                        return TextZeile;
                    }

                    return "";

                default:
                    
                    // Any other Seite throws FormatException unless it parses as a short, and then
                    // the result is empty.
                    short pa = short.Parse(Seite);
                    
                    return "";

            }


        }

    }//Ende Klasse Texte


}//Ende Namespace
