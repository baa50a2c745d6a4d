/*
 * Loads one vet by numeric ID into a TierarztTyp, reading the four text columns with an
 * empty-string default and Verstecken through the boolean helper.
 */
using System.Data.OleDb;

using TorreMex;

namespace EvriRa
{
    public class TierarztTyp
    {
        public string BesamerNummer;
        public string Name;
        public string TierarztNummer;
        public string UnterschriftDateiname;
        public bool Verstecken;
    }

    class Tierarzt
    {
        /// <summary>
        /// An ID with no row returns a TierarztTyp with null strings and Verstecken false; with
        /// several rows, the last row's values remain. TierarztNr is an int, so the concatenated
        /// WHERE clause contains only a number.
        /// </summary>
        public TierarztTyp TierarztHolen(int TierarztNr, OleDbConnection DB)
        {
            Datenbanken LeseBoolean = new Datenbanken();
            Datenbanken LeseString = new Datenbanken();

            TierarztTyp Tierarzt = new TierarztTyp();
            string comm;
            comm = "SELECT Name, BesamerNummer, TierarztNummer, Verstecken, UnterschriftDateiname FROM Tieraerzte WHERE ID = " + TierarztNr;
            using (OleDbCommand command = new OleDbCommand(comm, DB))
            {
                using (OleDbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Tierarzt.Name = LeseString.FeldLesenString(reader, 0, "");
                        Tierarzt.BesamerNummer = LeseString.FeldLesenString(reader, 1, "");
                        Tierarzt.TierarztNummer = LeseString.FeldLesenString(reader, 2, "");
                        Tierarzt.Verstecken = LeseBoolean.FeldLesenBoolean(reader, 3);
                        Tierarzt.UnterschriftDateiname = LeseString.FeldLesenString(reader, 4, "");
                    }
                }
            }
            return Tierarzt;
        }
    }
}
