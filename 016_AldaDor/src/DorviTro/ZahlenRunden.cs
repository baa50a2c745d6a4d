using System;

namespace DorviTro
{
    class ZahlenRunden
    {
        /// <summary>
        /// Division of Betrag3 by 100 as a decimal keeps the cents, so
        /// 12.34 comes back as 12.34.
        /// </summary>
        public decimal BetragRunden(decimal curBetrag)
        {
            decimal Betrag1;

            decimal Betrag2 = curBetrag * 100;
            // Decimal.ToInt32 truncates toward zero and throws OverflowException when the amount
            // times 100 is outside the int range.
            int Betrag3 = Decimal.ToInt32(Betrag2);
            Betrag1 = Betrag3 / 100m;
            return Betrag1;
        }

        /// <summary>
        /// Cuts to two decimals by truncation, not rounding: 12.349 gives 1234.9, then 1234, then
        /// 12.34.
        /// </summary>
        public decimal BetragRunden2Dec(decimal curBetrag)
        {
            decimal Betrag1;

            decimal Betrag2 = curBetrag * 100;
            int Betrag3 = Decimal.ToInt32(Betrag2);
            decimal Betrag4 = (decimal)Betrag3;
            Betrag1 = Betrag4 / 100;
            return Betrag1;
        }
    }
}
