namespace RinderdatenImport
{
    /// <summary>
    /// Zugangsdaten zur AMA aus Kontakt.ini [Rinderdaten]
    /// </summary>
    public class ZugangsdatenAmaRinderTyp
    {
        public bool GefundenUndVollstaendig;
        public string EMail = "";
        public string Token = "";
        public string LetzteAbholung = "";
    }

    /// <summary>
    /// Ein Tier aus der AMA-Rinderliste (Feldnamen wie im JSON)
    /// </summary>
    public class AMARinderTyp
    {
        public string OM, BETR_NR, NAME, OM_LANDTEXT, OM_LANDTEXT_V, BEW_ID, GEB_DAT, GESCHLECHT, LETZT_ABKDAT, OM_LANDTEXT_M, OM_M, OM_V, RASSE1, RASSE2;
        public string Rasse, LOM, LOM_V, LOM_M;
    }
}
