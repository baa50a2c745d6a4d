/*
 * Folder helpers on System.IO and Environment. OrdnerFindenOderAnlegen tries OrdnerExistiert first
 * and only then OrdnerAnlegen, which confirms its own result through OrdnerExistiert. The working
 * directory from OrdnerDerAnwendung also guards the file deletion against emptying that directory.
 */
using System;
using System.IO;

namespace AldaDor
{
    class Ordner
    {
        /// <summary>
        /// Only "desktop" is recognised, in any letter case, and any other Typ gives "".
        /// </summary>
        public string OrdnerSpezial(string Typ)
        {
            string ausgabeFunktion = Typ.ToLower();
            string desktopDir = "";

            switch (ausgabeFunktion)
            {
                case "desktop":
                    desktopDir = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    return desktopDir;
                default:
                    return "";
            }

        }

        /// <summary>
        /// This is the process working directory, which need not be the program folder and can
        /// change at run time. ErsteDateiHolen and the delete guard depend on it.
        /// </summary>
        public string OrdnerDerAnwendung()
        {

            string OrdnerDerAnwendung = Directory.GetCurrentDirectory();
            return OrdnerDerAnwendung;
        }

        public bool OrdnerExistiert(string GanzerPfad)
        {
            // nur ohne Backslash am Ende Pfadname übergeben

            if (!Directory.Exists(GanzerPfad))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool OrdnerAnlegen(string GanzerPfad)
        {

            // CreateDirectory also creates parent folders and does nothing for an existing folder.
            // An invalid path throws here rather than giving false.
            Directory.CreateDirectory(GanzerPfad);

            return OrdnerExistiert(GanzerPfad);
        }

        /// <summary>
        /// Returns -1 and deletes nothing when the path is the working directory, also with a
        /// trailing backslash or different letter case. Subfolders stay. A failed
        /// delete throws after earlier files are already gone.
        /// </summary>
        public int AlleDateienImOrdnerLoeschen(string GanzerPfad)

        {
            string OrdnerAnwendung = OrdnerDerAnwendung();
            if (string.Equals(Path.GetFullPath(OrdnerAnwendung).TrimEnd('\\', '/'), Path.GetFullPath(GanzerPfad).TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase))
            {
                return -1;
            }
            else
            {

                int i = 0;
                int anzDateienImOrdner = 0;

                DirectoryInfo dir = new DirectoryInfo(GanzerPfad);


                FileInfo[] files = dir.GetFiles();

                foreach (FileInfo fi in files) // Anzahl der Dateien im Ordner herausfinden
                {
                    anzDateienImOrdner = anzDateienImOrdner + 1;
                }

                // Löschvorgang starten

                foreach (FileInfo fi in files)
                {
                    fi.Delete();
                    i = i + 1;
                }

                return i;
            }
        }

        /// <summary>
        /// false can come only when creation ran without an exception yet the folder is still not
        /// found. Exceptions from OrdnerAnlegen propagate.
        /// </summary>
        public bool OrdnerFindenOderAnlegen(string GanzerPfad)
        {
            bool OrdnerExists = OrdnerExistiert(GanzerPfad);
            if (OrdnerExists)
            {
                return true;
            }
            else

            {
                // Wenn Ordner noch nicht vorhanden

                bool OrdnerAnlegenGelungen = OrdnerAnlegen(GanzerPfad);
                if (OrdnerAnlegenGelungen)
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
}
