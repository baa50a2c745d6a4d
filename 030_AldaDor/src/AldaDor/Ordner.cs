/*
 * Small folder helpers over Directory and Environment: finding the working directory or the
 * desktop, and testing, creating and emptying folders. OrdnerFindenOderAnlegen chains the
 * existence test with creation.
 */
using System;
using System.IO;

namespace AldaDor
{
    class Ordner
    {
        public string OrdnerSpezial(string Typ)
        {
            // http://msdn.microsoft.com/de-de/library/system.environment.specialfolder(v=vs.110)

            string Hilf0 = Typ.ToLower();
            string result = "";

            // Only "desktop" is recognised, in any letter case; any other Typ gives an empty
            // string.
            switch (Hilf0)
            {
                case "desktop":
                    result = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    return result;
                            }

            return "";
        }

        public string OrdnerDerAnwendung()
        {
            // This is the process's current working directory, which can differ from the folder
            // holding the executable.
            string Pfad1 = Directory.GetCurrentDirectory();
            return Pfad1;
        }

        public bool OrdnerExistiert(string GanzerPfad)
        {
            if (!Directory.Exists(GanzerPfad))
            {
                return false;
            }
            return true;
        }

        public bool OrdnerAnlegen(string GanzerPfad)
        {
            // CreateDirectory also creates missing parent folders and does nothing for an existing
            // one; its exceptions are not caught here.
            Directory.CreateDirectory(GanzerPfad);
            return OrdnerExistiert(GanzerPfad);
        }

        public int AlleDateienImOrdnerLoeschen(string GanzerPfad)
        {
            string Hilf1 = OrdnerDerAnwendung();
            // Refuses with -1 when the target is the working directory, also with a trailing
            // backslash or different casing.
            if (string.Equals(Path.GetFullPath(Hilf1).TrimEnd('\\', '/'), Path.GetFullPath(GanzerPfad).TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase))
            {
                return -1;
            }

            int intGeloescht = 0;
            int intAnzahl = 0;

            DirectoryInfo DI = new DirectoryInfo(GanzerPfad);
            FileInfo[] files = DI.GetFiles();

            foreach (FileInfo file in files)
            {
                intAnzahl += 1;
            }

            // Only files directly in the folder are deleted; subfolders and their contents stay.
            // The first failing Delete throws out of the method, and earlier deletions remain.
            foreach (FileInfo file in files)
            {
                file.Delete();
                intGeloescht = intGeloescht + 1;
            }
            return intGeloescht;
        }

        public bool OrdnerFindenOderAnlegen(string GanzerPfad)
        {
            bool Hilf = OrdnerExistiert(GanzerPfad);
            if (Hilf)
            {
                return true;
            }

            bool vergleich2 = OrdnerAnlegen(GanzerPfad);

            if (vergleich2)
            {
                return true;
            }
            return false;
        }
    }
}
