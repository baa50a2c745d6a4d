/*
 * Supplies licence holder data. When Lizenzinhaber.txt exists in the working directory, its first
 * three lines become E1, E2 and LizenzNummer, and otherwise fixed fallback values are returned.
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
        public LizenzTyp EigeneLizenz()
        {


            Dateien dat = new Dateien();
            Dateien x = new Dateien();

            LizenzTyp Erg = new LizenzTyp();

            string strLizenzinhaber = "Lizenzinhaber.txt";
            DateiTyp dt = dat.DateiExistiert(strLizenzinhaber);
            if (dt.Existiert)
            {
                // A file with fewer than three lines leaves the later fields null, since ReadLine
                // returns null at the end.
                StreamReader sr = new StreamReader(strLizenzinhaber);
                string e1 = sr.ReadLine();
                string e2 = sr.ReadLine();
                string strl = sr.ReadLine();
                Erg.E1 = e1;
                Erg.E2 = e2;
                Erg.LizenzNummer = strl;
            }
            else
            {
                Erg.E1 = "Keine Lizenz vorhanden";
                Erg.E2 = "http://www.lizenzgeber.example";
                Erg.LizenzNummer = "0000-0000";
            }
            return Erg;

        }

    }
}
