/*
 * Reports whether the running assembly lies under one of two fixed folders. It compares the first
 * six, then the first seven characters of the assembly's location with each prefix, and the
 * comparison is case-sensitive.
 */
using System.Reflection;
using System.Windows.Forms;

namespace ElteVio
{
    class Umgebung
    {
        public bool ProgrammierOberflaeche()
        {
            string strIDEPfad = "C:\\vs\\";
            string Pfad = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string strPfad6 = Pfad.Substring(0, 6);
            if (strPfad6 == strIDEPfad)
            {
                return true;
            }
            else 
            {
                strIDEPfad = "C:\\vb6\\";

                Pfad = Assembly.GetExecutingAssembly().Location;
                string strPfad7 = Pfad.Substring(0, 7);
                if (strPfad7 == strIDEPfad)
                {
                    return true;
                }
                else return false;
                
            }
        }
    }
}
