/*
 * Appends one line per call to a text log. By default this is a daily file in the working
 * directory, named from the two-digit year, month and day. A line holds Kennung, the time as
 * HH:mm:ss, then Leerzeichen spaces of indentation before the text.
 */
using System;
using System.IO;
using System.Globalization;
using System.Threading;

namespace AldaDor {
    class Protokolle
    {
        public bool ProtokollEintragSchreiben(string Kennung, string Protokolltext, short Leerzeichen = 0, short AnzahlFehlversuche = 10, string strDateiname = "")
        {
            bool ProtokollEintragSchreiben = false;
            int z = 0;
            int x = 0;
            CultureInfo ci = new CultureInfo("de-DE");

            // This is built outside any try, so a negative Leerzeichen throws to the caller.
            string strSpaces = _Space(Leerzeichen);
            DateTime dt = DateTime.Now;

            if (strDateiname == "")
            {
                strDateiname = dt.ToString("yy_MM_dd", ci) + ".txt";
            }
            while (z < 1)
            {
                try
                {
                    using (StreamWriter sw = File.AppendText(strDateiname))
                    {
                        sw.WriteLine(Kennung + " " + dt.ToString("HH:mm:ss") + "  " + strSpaces + Protokolltext);
                        z = 1;
                        ProtokollEintragSchreiben = true;
                    }
                }

                catch
                {
                    x = x + 1;
                    // With the default 10, ten failures with 500 ms pauses end the loop with
                    // false. A limit of 0 or less allows only one attempt.
                    if (!(x < AnzahlFehlversuche))
                    {
                        z = 1;
                    }
                    Thread.Sleep(500);

                }
            }

            if (ProtokollEintragSchreiben)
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
            return new string(' ', intNumberOfSpaces);
        }
    }
}
