namespace AldaDor
{
  /// <summary>
  /// Holds the three lines of the licence file, in file order.
  /// </summary>
  public  class LizenzTyp
    {
        // In der Datei "Lizenzinhaber.txt" können drei Zeilen mit Inhalt stehen.

        public string E1;

        public string E2;

        public string LizenzNummer;
    }
}
