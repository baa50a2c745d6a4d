/*
 * Checks the date and time input helpers directly: free text to a dd.MM.yyyy text, single-key
 * shortcuts while typing, date text to DateTime, and date with time to DateTime. The boolean
 * passed to TextInDatumText switches between strict mode, where bad input becomes "", and field
 * mode, where a missing year takes the current one and invalid text stays as typed.
 */
using System;
using ValroroDatum;
using Xunit;

namespace Praxis.Tests
{
    // Regeln der Datumseingabe (ValroroDatum), soweit sie nicht schon über DatenbankenPruefen/UnverrechnetAmStichtag laufen
    public class ValroroDatumTests
    {
        /// <summary>
        /// Commas count as separators, a two-digit year 62 becomes 1962, and an impossible 31
        /// February or null gives "".
        /// </summary>
        [Theory]
        [InlineData("01,02,2025", "01.02.2025")]
        [InlineData("15.11.62", "15.11.1962")]
        [InlineData("31.02.25", "")]
        [InlineData(null, "")]
        public void EingabeWirdZuDatumstext(string eingabe, string erwartet)
        {
            Assert.Equal(erwartet, new DatumEingabe().TextInDatumText(eingabe, false));
        }

        [Fact]
        public void OhneJahrGiltDasLaufendeUndImFeldBleibtFalschesStehen()
        {
            var d = new DatumEingabe();
            Assert.Equal("01.02." + DateTime.Today.Year, d.TextInDatumText("1.2.", true));
            Assert.Equal("1.13.", d.TextInDatumText("1.13.", true));
            Assert.False(d.DatumOK("1.13."));
        }

        [Fact]
        public void BuchstabeWirdBeimTippenZumDatum()
        {
            var d = new DatumEingabe();
            Assert.Equal(DateTime.Today.AddDays(-1).ToString("dd.MM.yyyy"), d.DatumEingabeKeyUp("g"));
            // A partly typed date like "12.0" is returned unchanged.
            Assert.Equal("12.0", d.DatumEingabeKeyUp("12.0"));
        }

        [Fact]
        public void KeinDatumLiegtVorJederGrenze()
        {
            // An empty text gives a date before 1930, so any lower-bound check treats it as no
            // date.
            Assert.True(new DatumtextInDateTime().TagMonatJahrInDateTime("") < new DateTime(1930, 1, 1));
            Assert.Equal(new DateTime(2025, 2, 1), new DatumtextInDateTime().TagMonatJahrInDateTime("01.02.25"));
        }

        [Fact]
        public void ZeitpunktMitUhrzeitOderJetzt()
        {
            var z = new ZeitEingabe();
            Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 15), z.DatumUndZeitEingabeInDateTime("05.03.24 14:30:15"));
            // Text that is not a timestamp falls back to the current time, allowed five seconds of
            // drift.
            Assert.True(Math.Abs((z.DatumUndZeitEingabeInDateTime("xx") - DateTime.Now).TotalSeconds) < 5);
        }
    }
}
