using System;

namespace PreiseHolen
{
    /// <summary>
    /// Kapselt die globalen Felder
    /// </summary>
    public static class Global
    {
        public static string ProgrammBezeichnung = "PreiseHolen";
        public static string ProgrammKuerzel = "X";

        // Letzte Versionsänderung
        public static DateTime VersionsDatum = new DateTime(2025, 1, 1, 0, 0, 0);
    }
}
