/*
 * Static settings shared by Program: a display name, a short code, the file names of the three
 * .mdb databases the checks open, a settings file name and the help page address.
 */
namespace DatenbankenPruefen
{
    partial class Program
    {
        public static class Global
        {
            public static string ProgrammBezeichnung = "DatenbankenPruefen";
            public static string ProgrammKuerzel = "X";
            public static string UmsatzDBName = "Umsatz.mdb";
            public static string TierarztDBName = "Tierarzt.mdb";
            public static string KontaktDBName = "Kontakt.mdb";

            public static string K_INIDateiname = "Kontakt.ini";

            public static string K_Homepage = "https://www.help-portal.example/F1/DatenbankenPruefen.htm";
        }
    }
}
