/*
 * Two small character helpers with no shared state: a run of spaces of given length, and a test
 * for one decimal digit.
 */
using System;

namespace ElteVio
{
    class Zeichen
    {
        public string LeerZ(short Anzahl)

                  // erzeugt ''' leerZ(4) 4 Leerzeichen
                  // erzeugt ''' leerz(6) 6 Leerzeichen
        {

            // Anzahl 0 gives "", and a negative count makes the string constructor throw
            // ArgumentOutOfRangeException.
            return new string(' ', Anzahl);
        }
        public bool ZeichenIstEineZahl(string Zeichen)
        {
            // Trimming first lets " 7 " pass. "12", "" and non-ASCII digits give false, since only
            // the ten characters 0 to 9 match.
            Zeichen = Zeichen.Trim();
            int ZeichenLen = Zeichen.Length;
            if (!(ZeichenLen == 1))
            {
                return false;
            }
            else
            {
                switch (Zeichen)
                {
                    case "0":
                        return true;
                    case "1":
                        return true;
                    case "2":
                        return true;
                    case "3":
                        return true;
                    case "4":
                        return true;
                    case "5":
                        return true;
                    case "6":
                        return true;
                    case "7":
                        return true;
                    case "8":
                        return true;
                    case "9":
                        return true;
                    default:
                        return false;
                }
            }
        }
    }
}
