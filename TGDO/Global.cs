/*
 * Holds this part's identifier letter and contact database file name.
 */
namespace TGDO
{
    public static class Global
    {
        public static string ProgrammKennung = "T";
        public static string KontaktDBName = "Kontakt.mdb";
    }
}
