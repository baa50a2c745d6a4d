/*
 * Holds one cash count: time, amount, counter and remark.
 */
using System;

namespace Geldtasche
{
    public class GeldBestand
    {
        public DateTime Zeitpunkt;
        public decimal Betrag;
        public string GezaehltVon;
        public string Bemerkung;
    }
}
