/*
 * Appends one timestamped line to a daily log file named yy_MM_dd.txt in the current directory,
 * retrying while the file cannot be opened.
 */
using System;
using System.IO;
using System.Threading;
using System.Globalization;

namespace AldaDor
{
    class Protokolle
    {
        public bool ProtokollEintragSchreiben(string Kennung, string Protokolltext, short Leerzeichen = 0, short AnzahlFehlversuche = 10)
    {
        bool result = false;
        int Exitslot = 0;
        int Fehlversuche = 0;

        CultureInfo Deutsch = new CultureInfo("de-DE");
        // A negative Leerzeichen makes the string constructor throw before any write.
        string Spatium = _Space(Leerzeichen);

        DateTime Jetzt = DateTime.Now;
        string Protokolldateiname = Jetzt.ToString("yy_MM_dd", Deutsch) + ".txt";

        while (Exitslot < 1)
        {
            try
            {
                {
                    using (StreamWriter sw = File.AppendText(Protokolldateiname))

                    {
                        // Kennung, space, HH:mm:ss, two spaces, indent, text; the time is taken
                        // once before the loop, so a retried write keeps it.
                        sw.WriteLine(Kennung + " " + Jetzt.ToString("HH:mm:ss") + "  " + Spatium + Protokolltext);
                        Exitslot = 1;
                        result = true;
                    }
                }
            }
            catch
            {
                Fehlversuche++;
                // With the default 10, it gives up after about 5 seconds of 500 ms pauses and
                // returns false.
                if (Fehlversuche >= AnzahlFehlversuche)
                {
                    Exitslot = 1;
                }
                Thread.Sleep(500);
            }
        }

        if (result)
        {
            return true;
        }

        return false;
    }

    private static string _Space(int intNumberOfSpaces)
    {
        return new string(' ', intNumberOfSpaces);
        }
}
}
