/*
 * Holds this part's display name, version date, short code and homepage address as static fields.
 */
using System;

namespace TiereInWartezeit
{
    public static class Global
    {
        public static string ProgrammBezeichnung = "Tiere in Wartezeit";
        public static DateTime VersionsDatum = new DateTime(2025, 1, 1, 0, 0, 0);
        public static string ProgrammKuerzel = "W";
        public static string K_Homepage = "https://www.vendor.example/F1/TiereInWartezeit.htm";
    }
}
