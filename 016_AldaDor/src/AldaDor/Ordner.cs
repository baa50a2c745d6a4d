using System;
using System.IO;

namespace AldaDor
{
    class Ordner
    {
        /// <summary>
        /// Only "desktop", in any case, is recognised; every other name gives "".
        /// </summary>
        public string OrdnerSpezial(string Typ)
        {
            string Typsmall = Typ.ToLower();
            string Ergebnis = "";

            switch (Typsmall)
            {
                case "desktop":
                {
                        Ergebnis = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                        return Ergebnis;
                }

                default:
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// This is the current working directory, not the folder of the executable, so it changes
        /// with how the program is started.
        /// </summary>
        public string OrdnerDerAnwendung()
        {
            string Ergebnis;
            Ergebnis = Directory.GetCurrentDirectory();
            return Ergebnis;
        }

        public bool OrdnerExistiert(string GanzerPfad)
        {
            if (!Directory.Exists(GanzerPfad))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// CreateDirectory also creates missing parent folders and does not throw if the folder
        /// exists; invalid paths or missing rights throw.
        /// </summary>
        public bool OrdnerAnlegen(string GanzerPfad)
        {
            Directory.CreateDirectory(GanzerPfad);
            return (OrdnerExistiert(GanzerPfad));
        }

        /// <summary>
        /// Deletes only the files directly inside the folder, not subfolders; the first failing
        /// delete throws, leaving the earlier files deleted.
        /// </summary>
        public int AlleDateienImOrdnerLoeschen(string GanzerPfad)
        {
            //Ergebnisse:
            //>0: Anzahl der gefundenen und gelöschten Dateien
            // -1 Der Ordner der Anwendung kann nicht gelöscht werden.

            string AnwendungsOrdner = OrdnerDerAnwendung();
            // A trailing backslash or different casing of the same folder is caught too.
            if (string.Equals(Path.GetFullPath(AnwendungsOrdner).TrimEnd('\\', '/'), Path.GetFullPath(GanzerPfad).TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase))
            {
                return -1;
            }

            int Ergebnis = 0;

            int Wievielegefunden = 0;

            DirectoryInfo dir = new DirectoryInfo(GanzerPfad);
            FileInfo[] Dateien = dir.GetFiles();
            foreach (FileInfo fi in Dateien)
                Wievielegefunden += 1;

            foreach (FileInfo fi in Dateien)
            {
                fi.Delete();
                Ergebnis += 1; //An dieser Stelle ist bereits sicher, das auch mindestens eine Datei gefunden wurde.
            }

            return Ergebnis;
        }

        public bool OrdnerFindenOderAnlegen(string GanzerPfad)
        {
            bool Ergebnis;

            Ergebnis = OrdnerExistiert(GanzerPfad);

            if (Ergebnis == true)//Ordner existiert
            {
                //Der Ordner ist bereits vorhanden
                return true;
            }
            else
            {
                //Ordner muß neu angelegt werden!!!
                Ergebnis = OrdnerAnlegen(GanzerPfad);
                if (Ergebnis == true)
                {
                    return true; //Wird zurück gegeben, wenn es funktioniert hat.
                }
                else
                {
                    return false; //wird zurückgegeben wenn es nicht funktioniert hat
                }
            }
        }
    }
}
