/*
 * Small character helpers: one returns a run of spaces, the other checks for a single decimal
 * digit.
 */
using System;

namespace ElteVio
{




    class Zeichen
    {


        public string LeerZ(short Anzahl)
        {
            // A negative Anzahl makes the String constructor throw.
            return new String(' ', Anzahl);
        }

        public bool ZeichenIstEineZahl(string Zeichen)
        {
            //Rückgabewert gibt an ob es sich um eine Zahl handelt
            //Zeichen ist immer ein Zeichen

            Zeichen = Zeichen.Trim();

            // Surrounding spaces are trimmed first, so " 7 " gives true, while "12" and "" give
            // false. Only the ASCII digits 0 to 9 count.
            int intPrüf = Zeichen.Length;  //Anzahl an Zeichen muss 1 sein
            if (intPrüf != 1)
            {
                return false;
            }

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
