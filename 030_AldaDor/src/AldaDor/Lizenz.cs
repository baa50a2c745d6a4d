/*
 * Reads the licence holder data from the first three lines of Lizenzinhaber.txt in the current
 * directory, or returns fixed placeholder values when that file is absent.
 */
using System.IO;

namespace AldaDor
{
    class Lizenz
    {
        /// <summary>
        /// liefert die aktuelle PAC-Lizenz aus dem Ordner der Anwendung
        /// </summary>
        public LizenzTyp EigeneLizenz()
        {
            // Datei Lizenzinhaber.TXT

            Dateien DA = new Dateien();
            Dateien DP = new Dateien();

            LizenzTyp Hilf = new LizenzTyp();
            string Dateiname = "Lizenzinhaber.txt";

            DateiTyp DT = DA.DateiExistiert(Dateiname);
            if (DT.Existiert)
            {
                // Text der drei Zeilen Datei liefern!

                StreamReader W = new StreamReader(Dateiname);
                // ReadLine gives null for lines the file lacks, so a shorter file leaves the later
                // fields null.
                string h1 = W.ReadLine();
                string h2 = W.ReadLine();
                string h3 = W.ReadLine();

                Hilf.E1 = h1;
                Hilf.E2 = h2;
                Hilf.LizenzNummer = h3;
            }
            else
            {
                Hilf.E1 = "Keine Lizenz vorhanden";
                Hilf.E2 = "http://www.software-anbieter.example";
                Hilf.LizenzNummer = "0000-0000";
            }

            return Hilf;
        }
    }
}
