/*
 * Static, writable short code, version date and the sales and contact database file names for
 * Nachkontrolle.
 */
using System;

namespace Nachkontrolle
{
    public static class Global
    {
        public static string ProgrammKuerzel = "N";
        public static DateTime VersionsDatum = new DateTime(2026, 8, 1);
        public static string UmsatzDBName = "Umsatz.mdb";
        public static string KontaktDBName = "Kontakt.mdb";
    }
}
