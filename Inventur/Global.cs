/*
 * Program-wide static values: short code, title, database file names and help page address, all
 * writable at runtime since none is const or readonly.
 */
namespace Inventur
{
    public static class Global
    {
        public static string ProgrammKuerzel = "I";
        public static string ProgrammBezeichnung = "Inventur chargenbezogen";
        /// <summary>
        /// Bare file names with no directory part.
        /// </summary>
        public static string LagerDBName = "Lager.mdb";
        public static string UmsatzDBName = "Umsatz.mdb";
        public static string KontaktDBName = "Kontakt.mdb";

        public static string K_Homepage = "https://www.vendor.example/F1/Inventur.htm";
    }
}
