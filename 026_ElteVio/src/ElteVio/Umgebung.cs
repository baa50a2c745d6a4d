/*
 * Reports whether the running assembly sits under one of two fixed folder prefixes by comparing
 * the start of its location path. The comparison is case-sensitive, and any other location gives
 * false.
 */
using System.Reflection;

namespace ElteVio
{
    internal class Umgebung
    {
        public bool ProgrammierOberflaeche()
        {
            string strProgrammierprogramm = @"C:\vs\";
            string strProgrammName = Assembly.GetExecutingAssembly().Location;
            // Taking 6 characters covers the 6-character prefix compared next; the second test
            // takes 7 for its 7-character prefix.
            string strLaufwerk1 = strProgrammName.Substring(0, 6);
            if (strLaufwerk1 == strProgrammierprogramm)
            {
                return true;
            }
            else
            {
                string strVb6Programm = @"C:\vb6\";
                string strLaufwerk2 = strProgrammName.Substring(0, 7);
                if (strLaufwerk2 == strVb6Programm)
                {
                    return true;
                }
                else
                    return false;
            }
        }
    }
}
// .END
