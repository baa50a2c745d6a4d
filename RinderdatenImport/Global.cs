/*
 * Holds this part's short code, display name, contact INI file name and the two database file
 * names as static fields nested in Form1.
 */
namespace RinderdatenImport
{
    public partial class Form1
    {
        /// <summary> 
        /// Kapselt die globalen Felder
        /// </summary>
        public static class Global
        {
            public static string ProgrammKuerzel = "X";
            public static string ProgrammBezeichnung = "RinderdatenImport";

            public static string KontaktINIDateiname = "Kontakt.ini";

            // Datenbanken
            public static string KontaktDBName = "Kontakt.mdb";
            public static string TierarztDBName = "Tierarzt.mdb";
        }
    }
}
