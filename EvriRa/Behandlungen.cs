/*
 * Declares a treatment record type and builds treatment numbers from a vet number and the time of
 * day.
 */
using System;

using System.Data.OleDb;

namespace EvriRa
{
    public class BehandlungTyp
    {
        public DateTime Zeitpunkt;
        public Int16 Tierarzt;
        public Int32 PersonenID;
        public Int32 PatientenID;
        public string Bezeichnung;
        public Int32 Behandlungsnummer;
    }

    class Behandlungen
    {
        public BehandlungTyp[] AlleBehandlungenHolen (DateTime datVon, DateTime datBis)
        {
            BehandlungTyp[] Behandlungen = null;
            return Behandlungen;
        }

        public int BehandlungsnummerErstellen (short Tierarzt)
        {
            int Behandlungsnummer = 0;
            DateTime Jetzt = DateTime.Now;

            Int16 Stunde = (Int16)Jetzt.Hour;
            Int16 Minute = (Int16)Jetzt.Minute;
            Int16 Sekunde = (Int16) Jetzt.Second;
            // Tierarzt times 1,000,000 plus the seconds since midnight (0 to 86399): vet 7 at
            // 10:15:30 gives 7,036,930. Two calls for the same vet within one second therefore get
            // the same number.
            Behandlungsnummer = (Tierarzt * 1000000) + (Stunde * 3600) + (Minute * 60) + Sekunde;

            return Behandlungsnummer;
        }
    }
}
