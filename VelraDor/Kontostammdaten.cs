/*
 * Holds one account master record: its ID, Nummer and Bezeichnung.
 */
using TorreMex;
using System.Data.OleDb;

namespace VelraDor

{
    public class Kontostammdaten

    {
        public long ID { get; set; }

        public int Nummer { get; set; }

        public string Bezeichnung { get; set; }
    }
}
