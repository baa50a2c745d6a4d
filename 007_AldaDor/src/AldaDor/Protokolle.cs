using System;
using System.Text;

namespace AldaDor
{
    /// <summary>
    /// Appends timestamped lines to a log file, by default one file per day.
    /// </summary>
    class Protokolle
    {   // Schreibt ein Protokoll
        /// <summary>
        /// Returns false once AnzahlFehlversuche writes have failed. With the default of 10 and 500
        /// ms pauses, it gives up after about 5 seconds.
        /// </summary>
        public bool ProtokollEintragSchreiben(string Kennung, string Protokolltext, short Leerzeichen = 0, short AnzahlFehlversuche = 10, 
            string strDateiname = "")
        {   // Mit einem Eintrag ins Protokoll schreiben
            // Versuche beim Schreiben müssen immer wieder durchgeführt werden, wenn die Datein schon mit einem anderen Programm
            // geöffnet ist
            bool RC = false;
            int Zuordnungsversuche = 0;
            int Fehlversuche = 0;
            string X = "de-DE";
            System.Globalization.CultureInfo de = new System.Globalization.CultureInfo(X);
            string LS = _Space(Leerzeichen);
            DateTime DT = DateTime.Now;
            // Wird kein Dateiname an die Funktion übergeben wird, wird ein Standard berechnet
            if (strDateiname == "")
            {   // Der Standard ist: JJ_MM_TT.txt
                // Example: 20.12.2024 gives "24_12_20.txt". This is relative to the current
                // working directory.
                strDateiname =  DT.ToString("yy_MM_dd", de) + ".txt";
            }
            while (Zuordnungsversuche < 1)
            {
                try
                {
                    using (System.IO.StreamWriter LogFile = System.IO.File.AppendText(strDateiname))
                    {
                        // Line layout: code, time, Leerzeichen spaces of indent, then the text.
                        LogFile.WriteLine(Kennung + " " + DT.ToString("HH:mm:ss") + "  " + LS + Protokolltext, System.Text.Encoding.UTF7);
                        Zuordnungsversuche = 1;
                        RC = true;
                    }
                }
                catch
                {   // Hier gehts rein, wenn die Datei schon belegt ist.
                    Fehlversuche++;
                    // A value of 0 or less stops after the first failure.
                    if (Fehlversuche >= AnzahlFehlversuche)
                    {
                        Zuordnungsversuche = 1;
                    }
                    System.Threading.Thread.Sleep(500);
                }
            }
            if (RC == true) { return true; } else { return false; }
        }

        private static string _Space(int intNumberOfSpaces)
        {
            return new System.String(' ', intNumberOfSpaces);
        }
    }
}
