/*
 * Turns a gross amount into a net amount by dividing by 1 + rate/100, then passes the result
 * through ZahlenRunden.BetragRunden2Dec.
 */
using System;
using ElteVio;


namespace SyleBex
{
    public class BruttoNetto
    {

        ZahlenFormatieren RundeAuf2Dec= new ZahlenFormatieren();


        /// <summary>
        /// Nettobetrag aus dem Bruttobetrag ermitteln
        /// </summary>
        /// <param name="curBrutto"></param>
        /// <param name="curSteuersatz"></param>
        /// <returns></returns>
        public decimal NettoAusBrutto(decimal curBrutto, decimal curSteuersatz)
        {
            ZahlenRunden RundeAuf2Dec = new ZahlenRunden();

            decimal curNetto=0;

            // The rate is given in percent: gross 120 at rate 20 gives a factor of 1.20 and a net
            // amount of 100.
            Decimal curFaktor = 1 + curSteuersatz / 100;
            curNetto = curBrutto / curFaktor;

            //runden
            curNetto = RundeAuf2Dec.BetragRunden2Dec(curNetto);

            return curNetto;
        }

    }
}
