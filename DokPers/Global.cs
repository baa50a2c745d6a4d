/*
 * Static, writable program name, version date and contact database file name shared across
 * DokPers.
 */
using System;

namespace DokPers
{
    public static class Global
    {
        public static string ProgrammBezeichnung = "Personenbezogene Dokumente";
        public static DateTime VersionsDatum = new DateTime(2026, 8, 1);
        public static string KontaktDBName = "Kontakt.mdb";
    }
}
