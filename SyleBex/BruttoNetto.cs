/*
 * Net = gross / (1 + rate/100), rounded to cents by BetragRunden2Dec; 10.00 at 13% gives 8.8495…
 * and then 8.85.
 */
using DorviTro;
using System;

namespace SyleBex
{
    public class BruttoNetto

    {

        public decimal NettoAusBrutto(Decimal curBrutto, Decimal curSteuersatz)
        {
            ZahlenRunden Zahl = new ZahlenRunden();
        
            decimal hilfNetto, hilfProzent;
            hilfProzent = 0;
            hilfProzent = 1 + (curSteuersatz / 100);
            hilfNetto = curBrutto / hilfProzent;
            hilfNetto = Zahl.BetragRunden2Dec(hilfNetto);
            return hilfNetto;
        }
    }
}
