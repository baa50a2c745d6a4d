/*
 * Appends one timestamped line per call to a text log and retries while the file can't be opened.
 * ProtokollEintragSchreiben builds each line from the identifier, the time of the call and an
 * indent of spaces made by _Space, then reports whether the write succeeded.
 */
using System;
using System.Globalization;
using System.IO;



namespace AldaDor
{
    class Protokolle
    {

        /// <summary>
        /// Makes up to AnzahlFehlversuche attempts and returns false once they are used up. With
        /// the default of 10 that is at most ten tries and about five seconds of waiting. A value
        /// of zero or less stops after the first failure.
        /// </summary>
        public Boolean ProtokollEintragSchreiben(String Kennung, String Protokolltext, Int16 Leerzeichen = 0, Int16 AnzahlFehlversuche = 10, string strDateiname = "")
        {

            //Rückgabe: true, wenn der Eintrag geschrieben wurde


            bool bolKReturn = false;

            int intAnzahl = 0;
            int intLäuft = 0;

            CultureInfo Culture = new CultureInfo("de-DE");

            // A negative Leerzeichen makes the String constructor throw here, before the retry
            // loop, so that error is not caught.
            string strZeit = _Space(Leerzeichen);
            DateTime dtZeit = DateTime.Now;

            // The name has no folder, so the daily file is created in the current working
            // directory.
            if (strDateiname == "")
                //dynamischer Pfad, wenn kein Dateiname geschickt wird
                strDateiname = dtZeit.ToString("yy_MM_dd", Culture) + ".txt";

            while (intLäuft < 1)
            {

                try
                {
                    using (StreamWriter sw = File.AppendText(strDateiname))
                    {
                        sw.WriteLine(Kennung + " " + dtZeit.ToString("HH:mm:ss") + "  " + strZeit + Protokolltext);

                        intLäuft = 1;
                        bolKReturn = true;

                    }
                }
                catch
                {
                    intAnzahl += 1;
                    if (intAnzahl >= AnzahlFehlversuche) { intLäuft = 1; }

                    System.Threading.Thread.Sleep(500);     //Datei evtl. gesperrt: kurz warten und erneut versuchen
                }

            }

            if (bolKReturn == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        private static string _Space(int intNumberOfSpaces)
        {
            return new String(' ', intNumberOfSpaces);
        }






    }
}
