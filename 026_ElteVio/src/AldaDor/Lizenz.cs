/*
 * Reads the licence holder lines from Lizenzinhaber.txt in the current working directory into a
 * LizenzTyp, or uses placeholder values when the file is missing.
 */
using System.IO;


namespace AldaDor
{ 
  public class LizenzTyp
  {
    public string E1;
    public string E2;
    public string LizenzNummer;
  }


  class Lizenz
  {
    /// <summary>
    /// The first three lines go to E1, E2 and LizenzNummer in that order; a shorter file leaves the
    /// remaining fields null, since ReadLine returns null at end of file.
    /// </summary>
    public LizenzTyp EigeneLizenz()
    {
      Dateien d = new Dateien();
      Dateien DateiPruefen = new Dateien();
      LizenzTyp l = new LizenzTyp();

      string DateinameMitPfad = "Lizenzinhaber.txt";

      DateiTyp zr = d.DateiExistiert(DateinameMitPfad);
      if (zr.Existiert == true)
      {
        StreamReader sr = new StreamReader(DateinameMitPfad);
        string Zeile1 = sr.ReadLine();
        string Zeile2 = sr.ReadLine();
        string Zeile3 = sr.ReadLine();
        l.E1 = Zeile1;
        l.E2 = Zeile2;
        l.LizenzNummer = Zeile3;
      }
      else
      {
        l.E1 = "Keine Lizenz vorhanden";
        l.E2 = "http://www.lizenzgeber.example";
        l.LizenzNummer = "0000-0000";
      }

      return l;
    }
  }
}
