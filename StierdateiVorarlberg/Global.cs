/*
 * Static settings read by Form1: the program short name and title, the INI file name for the
 * server setting, the database file name, and the version timestamp shown in the window title.
 */
using System;

namespace StierdateiVorarlberg
{
    public partial class Form1
    {
        /// <summary> 
        /// Kapselt die globalen Felder
        /// </summary>
        public static class Global
        {
            public static string ProgrammKuerzel = "X";
            public static string ProgrammBezeichnung = "StierdateiVorarlberg";

            public static string KontaktINIDateiname = "Kontakt.ini";

            // Datenbanken
            public static string TierarztDBName = "Tierarzt.mdb";

            // Letzte Versionsänderung
            public static DateTime VersionsDatum = new DateTime(2025, 11, 24, 10, 5, 17);
        }
    }
}
