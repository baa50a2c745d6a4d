using System;
using System.Windows;
using System.Windows.Forms;
using System.IO;
using DokFuerKunden.Properties;
using System.Drawing.Imaging;
using System.Globalization;



namespace AldaDor
{
    class Protokolle
    {
        //Diese Funktion schreibt eine Zeile in die Protokolldatei
        //Es wird die Datei yy_MM_dd.txt geschrieben
        //Es wird immer ans Dateiende die letzte Zeile angehaengt
        //Diese Datei soll nur für die eigene Programmkontrolle verwendet werden (zum Debuggen)
        public Boolean ProtokollEintragSchreiben(string Kennung, string Protokolltext, Int16 Leerzeichen = 0, Int16 AnzahlFehlversuche = 10)
        {
            Boolean bolMeinReturn = false;
            int intFehlversuche = 0;
            int intZaehler2 = 0;

            CultureInfo currentCulture = new CultureInfo("de-DE");

            string strLeerzeichen = _Space(Leerzeichen);
            DateTime Jetzt = DateTime.Now;

            // One file per day in the working directory. The name is fixed by the de-DE culture,
            // for example 21_03_05.txt.
            string strDateiName = Jetzt.ToString("yy_MM_dd", currentCulture) + ".txt";


            while (intZaehler2 < 1)
            {
                try
                {
                    using (StreamWriter w = File.AppendText(strDateiName))
                    {
                        // Each line starts with the identifier and the time, then Leerzeichen
                        // spaces of indentation.
                        w.WriteLine(Kennung + " " + Jetzt.ToString("HH:mm:ss") + "  " + strLeerzeichen + Protokolltext);

                        intZaehler2 = 1;
                        bolMeinReturn = true;
                    }
                }
                catch
                {
                    //Fehlversuch
                    intFehlversuche++;
                    // Each failed write is retried after 500 ms until AnzahlFehlversuche is
                    // reached. With 0 or less, one failure ends the loop.
                    if (intFehlversuche >= AnzahlFehlversuche)
                    {
                        intZaehler2 = 1;
                    }

                    //Pause einlegen, damit vielleicht wieder Zugriff auf die exportdatei
                    System.Threading.Thread.Sleep(500);
                }
            }



            //Boolean erverarbeitung
            if (bolMeinReturn)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        static string _Space(int intNumberOfSpaces)
        {
            return new string(Convert.ToChar(32), intNumberOfSpaces);
        }



    }//Ende Klasse Protokolle



}//Ende Namespace
