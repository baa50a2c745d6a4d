using System;

namespace VelraDor
{
    /// <summary>
    /// Ein Beleg aus der Tabelle Belege, wie BuchungKopieren ihn liest
    /// </summary>
    public class BuchungBelegTyp
    {
        public DateTime Datum;
        public string Belegnummer;
        public string BuchungsText;
        public decimal Betrag;
        public Int16 BuchungsTyp;
        public int PersonenID;
        public int AnlagenID;
    }

    /// <summary>
    /// Ein Eintrag aus der Tabelle KontoEintrag, wie BuchungKopieren ihn liest
    /// </summary>
    public class BuchungKontoEintragTyp
    {
        public int KontoID;
        public Int16 KontoNummer;
        public int BelegID;
        public string BelegNummer;
        public DateTime Datum;
        public decimal Betrag;
        public double Steuersatz;
        public Int16 EARechnung;
        public bool IstHaben;
        public bool IE;
        public bool RC;
    }
}
