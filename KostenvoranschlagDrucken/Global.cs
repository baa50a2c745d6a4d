namespace KostenvoranschlagDrucken
{
    public static class Global
    {
        public static string ProgrammKuerzel = "K";
        public static string UmsatzDBName = "Umsatz.mdb";
        public static string KontaktDBName = "Kontakt.mdb";
        public static string TierarztDBName = "Tierarzt.mdb";
        // Druckbereich der Seite in mm: oberste und unterste Druckzeile (die Breite des Textes ist ihr Abstand)
        public static double ErsteSeite = 20;
        public static double LetzteSeite = 270;
    }
}
