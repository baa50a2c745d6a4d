/*
 * Wraps folder operations on System.IO and reads a small license record. OrdnerFindenOderAnlegen
 * checks whether the folder exists and only calls OrdnerAnlegen if it does not. OrdnerAnlegen
 * checks again through OrdnerExistiert after CreateDirectory. AlleDateienImOrdnerLoeschen compares
 * its target with the working directory from OrdnerDerAnwendung and returns -1 for that folder;
 * for any other folder it deletes the top-level files and returns how many. Lizenz.EigeneLizenz
 * fills a LizenzTyp from the first three lines of a text file, or with fixed placeholder values
 * when the file is reported missing.
 */
using System;
using System.Windows.Forms.VisualStyles;
using System.IO;
using AldaDor;
using System.Runtime.CompilerServices;

namespace AldaDor
{
    internal class Ordner
    {

        /// <summary>
        /// Matching is case-insensitive through ToLower, so "Desktop" and "DESKTOP" both resolve.
        /// Any other type, including "", returns an empty string, and a null Typ throws at ToLower.
        /// </summary>
        public string OrdnerSpezial(string Typ)
        {
            string s = Typ.ToLower();
            string strZurueck = "";
            switch (s)
            {
                case "desktop":
                    strZurueck = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    return strZurueck;
                default:
                    return "";
            }
        }

        /// <summary>
        /// This is the process's current working directory, not necessarily the executable's
        /// folder, and it changes whenever the current directory is changed.
        /// </summary>
        public string OrdnerDerAnwendung()
        {
            //Wird nur benötigt, um diesen Ordner für Jahresfunktion zu schützen
            string Path = System.IO.Directory.GetCurrentDirectory();
            return Path;
        }

        public bool OrdnerExistiert(string GanzerPfad)
        {
            if (System.IO.Directory.Exists(GanzerPfad) == false)

            {
                return false;
            }
            else
            { 
                return true; 
            }
        }

        /// <summary>
        /// CreateDirectory also creates missing parent folders and does nothing if the folder
        /// already exists. The result is checked again rather than assumed. Invalid paths or
        /// missing rights throw instead of returning false.
        /// </summary>
        public bool OrdnerAnlegen(string GanzerPfad)
        {

            System.IO.Directory.CreateDirectory(GanzerPfad);
            return OrdnerExistiert(GanzerPfad);
        }

        /// <summary>
        /// Example: with working directory C:\App, the argument "c:\app\" normalizes to c:\app,
        /// matches ignoring case, and returns -1 without deleting anything.
        /// </summary>
        public int AlleDateienImOrdnerLoeschen(string GanzerPfad)
        {


            string s = OrdnerDerAnwendung();

            // Both paths are made absolute, stripped of trailing separators and compared ignoring case.
            string sVoll = System.IO.Path.GetFullPath(s).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
            string pfadVoll = System.IO.Path.GetFullPath(GanzerPfad).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
            if (string.Equals(sVoll, pfadVoll, StringComparison.OrdinalIgnoreCase))
            {
                return -1;
            }
            else
            { 
                int intGeloescht = 0;
                int intAnzahl = 0;


                // GetFiles lists only files directly in this folder, so subfolders and their
                // contents stay untouched. A folder that does not exist throws here.
                System.IO.DirectoryInfo di = new DirectoryInfo(GanzerPfad);
                FileInfo[] files = di.GetFiles();
            
                foreach (FileInfo file in files)
                    intAnzahl = intAnzahl + 1;
           
                foreach (FileInfo file in files)
                {
                    // A delete that fails, such as on a read-only file, throws and ends the loop.
                    // Files already deleted stay deleted, and no count is returned.
                    file.Delete();
                    intGeloescht = intGeloescht + 1;
                }

                return intGeloescht;
            }
        }

        /// <summary>
        /// Returns true if the folder already existed or now exists after creation. It returns
        /// false only when creation ends without an exception but the folder is still not there.
        /// </summary>
        public bool OrdnerFindenOderAnlegen(string GanzerPfad)
        {

            bool OrdnerOk = OrdnerExistiert(GanzerPfad);

            if (OrdnerOk)
            {
                return true;
            }

            bool geschafft = OrdnerAnlegen(GanzerPfad);

            if (geschafft)
            {
                return true;
            }

            return false;

        }
    }

    public class DateiTyp
    {
        public bool Existiert;
        public DateTime LetztesSchreiben;
        public DateTime LetzterZugriff;
        public DateTime Erzeugt;
        public int Groesse;
        public string DateinameOhnePfad;
        public string DateinameMitPfad;
    }

    public class LizenzTyp
    {
        public string E1;
        public string E2;
        public string LizenzNummer;
    }

    internal class Lizenz
    {

        /// <summary>
        /// The file is opened by a relative name, so it resolves against the current working
        /// directory. Lines missing at the end of the file leave the matching fields null.
        /// </summary>
        public LizenzTyp EigeneLizenz()
        {
            Dateien ExistiertDieDatei = new Dateien();
            Dateien Datei_lesen = new Dateien();

            LizenzTyp MeineLizenz = new LizenzTyp();
            string MeinFileName = "Lizenzinhaber.txt";

            var meinFile = ExistiertDieDatei.DateiExistiert(MeinFileName);

            if (meinFile.Existiert == true)
            {
                //Datei vorhanden
                System.IO.StreamReader Einlesen = new System.IO.StreamReader(MeinFileName);
                string Zeile01 = Einlesen.ReadLine();
                string Zeile02 = Einlesen.ReadLine();
                string Zeile03 = Einlesen.ReadLine();

                MeineLizenz.E1 = Zeile01;
                MeineLizenz.E2 = Zeile02;
                MeineLizenz.LizenzNummer = Zeile03;
            }
            else
            { MeineLizenz.E1 = "Keine Lizenz vorhanden";
                MeineLizenz.E2 = "http://www.lizenzgeber.example";
                MeineLizenz.LizenzNummer = "0000-0000";
            }
            return MeineLizenz;
        }



    }
}
