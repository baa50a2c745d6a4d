/*
 * Holds the printer check result and the millimetre margins and rule positions that Grundformular
 * fills in.
 */
namespace LanteVex
{
    public class PapierSeiteTyp
    {
        public bool DruckerExistiert;
        public short intDruckerGanzLinks;
        public short intDruckerGanzRechts;
        public short intDruckerStrichOben;
        public short intDruckerStrichUnten;
    }
}
