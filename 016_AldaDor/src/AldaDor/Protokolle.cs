/*
 * Appends one line per call to a daily log file, retrying while the file cannot be opened. The
 * file name is made from the two-digit year, the month and the day plus .txt, and is relative to
 * the current directory.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace AldaDor
{
    class Protokolle
    {
        /// <summary>
        /// Each line is made of Kennung, a space, the call time as HH:mm:ss, two spaces,
        /// Leerzeichen spaces of indent and then the text. The call returns false once
        /// AnzahlFehlversuche failed attempts, 500 ms apart, have been reached.
        /// </summary>
        public bool ProtokollEintragSchreiben(string Kennung, string Protokolltext, short Leerzeichen = (short)0, short AnzahlFehlversuche = 10)
        {
            bool ProtokollEintragSchreiben = false;
            int FlagBeginn = 0;
            int Z = 0;
            var cideutsch = new System.Globalization.CultureInfo("de-DE");

            string curLeerzeichen = _Space(Leerzeichen);

            // The time is taken once before the retries, so every attempt writes the time of the
            // call, not the time of the write.
            DateTime Jetzt = DateTime.Now;
            string DateinameProtokoll = Jetzt.ToString("yy_MM_dd", cideutsch) + ".txt";

            while (FlagBeginn < 1)
            {
                try
                {
                    using (StreamWriter sw = File.AppendText(DateinameProtokoll))
                    {
                        sw.WriteLine(Kennung + " " + Jetzt.ToString("HH:mm:ss") + "  " + curLeerzeichen + Protokolltext, Encoding.UTF7);
                        FlagBeginn = 1;
                        ProtokollEintragSchreiben = true;
                    }
                }

                catch
                {
                    Z += 1;

                    if (Z >= AnzahlFehlversuche)
                    {
                        FlagBeginn = 1;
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
