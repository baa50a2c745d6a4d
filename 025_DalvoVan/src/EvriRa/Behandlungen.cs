/*
 * Defines a treatment record and builds treatment numbers from the vet's number and the current
 * time of day.
 */
using Valroro;
using ValroroNumerik;
using LansaRio;
using ValroroVariablen;
using System;
using System.Windows.Forms;

namespace EvriRa
{
    public class BehandlungTyp
    {
        public DateTime Zeitpunkt;
        public short Tierarzt;
        public int PersonenID;
        public int PatientenID;
        public string Bezeichnung;
        public int Behandlungsnummer;

    }

    class Behandlungen
    {
        public BehandlungTyp[] AlleBehandlungenHolen(DateTime datVon, DateTime datBis)
        {
            BehandlungTyp[] dies = null;


            return dies;
        }

        /// <summary>
        /// The number is vet × 1,000,000 plus the seconds since midnight (at most 86,399), so vet 3
        /// at 10:15:30 gives 3,036,930. The same vet within the same second gets the same number.
        /// Vet numbers above 2147 exceed the int range.
        /// </summary>
        public int BehandlungsnummerErstellen(short Tierarzt)
        {
            int BNr = 0;
            DateTime strDatum = DateTime.Now;
            short Stunde = (short)strDatum.Hour;
            short Minute = (short)strDatum.Minute;
            short Sekunde = (short)strDatum.Second;
            BNr = Tierarzt * 1000000 + Stunde * 3600 + Minute * 60 + Sekunde;

            return BNr;
        }



    }
}
