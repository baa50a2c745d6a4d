/*
 * Static, writable program name, one-letter short code, version timestamp and help page address
 * shared across Geldtasche.
 */
using System;

namespace Geldtasche
{
    public static class Global
    {
        public static string ProgrammBezeichnung = "Geldtasche";
        public static string ProgrammKuerzel = "G";
        public static DateTime VersionsDatum = new DateTime(2020, 3, 30, 17, 48, 15);
        public static string HilfeSeite = "https://www.vendor.example/F1/Geldtasche.htm";
    }
}
