/*
 * Reads veterinarian rows from the Tieraerzte table over an open OleDb connection into TierarztTyp
 * objects, either all rows or the row with one ID. TorreMex.Datenbanken readers convert the column
 * values by position, so the SELECT column order must match indices 0–4.
 */
using Valroro;
using ValroroCobalt;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DaltaLix;
using ValroroZeichnung;
using System.Data.OleDb;

namespace EvriRa
{
    class Tierarzt
    {
        private TorreMex.Datenbanken LeseBoolean = new TorreMex.Datenbanken();
        private TorreMex.Datenbanken LeseString = new TorreMex.Datenbanken();

        /// <summary>
        /// Returns every row, including those with Verstecken set, in whatever order the provider
        /// delivers since there is no ORDER BY. ToList hands back a new list.
        /// </summary>
        public List<TierarztTyp> AlleTieraerzteHolen(OleDbConnection DB)
        {
            List<TierarztTyp> Tiaerzte = new List<TierarztTyp>();

            string strSQL = "SELECT Name, BesamerNummer, TierarztNummer, Verstecken, UnterschriftDateiname FROM Tieraerzte";
            using (OleDbCommand cmd = new OleDbCommand(strSQL, DB))
            {
                using (OleDbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        TierarztTyp ThisTierarzt = new TierarztTyp();
                        ThisTierarzt.Name = LeseString.FeldLesenString(dr, 0);
                        ThisTierarzt.BesamerNummer = LeseString.FeldLesenString(dr, 1);
                        ThisTierarzt.TierarztNummer = LeseString.FeldLesenString(dr, 2);
                        ThisTierarzt.Verstecken = LeseBoolean.FeldLesenBoolean(dr, 3);
                        ThisTierarzt.UnterschriftDateiname = LeseString.FeldLesenString(dr, 4);

                        Tiaerzte.Add(ThisTierarzt);
                    }
                }
            }
            return Tiaerzte.ToList();
        }

        /// <summary>
        /// OleDb binds '?' placeholders by position, so the parameter name plays no part. If no row
        /// matches the ID, the result keeps its default field values; if several match, the last
        /// row read wins.
        /// </summary>
        public TierarztTyp TierarztHolen(int TierarztNr, OleDbConnection DB)
        {
            TierarztTyp Ergebnis = new TierarztTyp();

            string strSQL = "SELECT Name, BesamerNummer, TierarztNummer, Verstecken, UnterschriftDateiname FROM Tieraerzte WHERE ID = ?";

            using (OleDbCommand cmd = new OleDbCommand(strSQL, DB))
            {
                cmd.Parameters.AddWithValue("@ID", TierarztNr);
                using (OleDbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Ergebnis.Name = LeseString.FeldLesenString(dr, 0);
                        Ergebnis.BesamerNummer = LeseString.FeldLesenString(dr, 1);
                        Ergebnis.TierarztNummer = LeseString.FeldLesenString(dr, 2);
                        Ergebnis.Verstecken = LeseBoolean.FeldLesenBoolean(dr, 3);
                        Ergebnis.UnterschriftDateiname = LeseString.FeldLesenString(dr, 4);
                    }
                }
            }
            return Ergebnis;
        }


    }
}
