/*
 * Builds XML text by plain string work, without a parser. One method returns an XML declaration
 * line. The other cuts out the text between the first opening tag of a given name and the closing
 * tag after it. No state is shared, and each call works only on its arguments.
 */
using System;


namespace AldeMex
{
    class XMLRoutinen
    {
        /// <summary>
        /// (char)34 is the double quote, so the default call yields &lt;?xml version="1.0"
        /// encoding="iso-8859-15"?&gt; with no line break after it.
        /// </summary>
        public string XMLKopfzeile(string Code = "iso-8859-15")
        {
            string s = "<?xml version=" + (char)34 + "1.0" + (char)34 + " encoding=" + (char)34 + Code + (char)34 + "?>";
            return s;
        }

        /// <summary>
        /// Finds only the exact form &lt;name&gt;, with no attributes or spaces inside the
        /// brackets. With bolGrossKleinIgnorieren, both the text and the name are lower-cased
        /// first, so the returned content is lower-cased too. Empty text, a missing opening tag or
        /// a missing closing tag all give an empty string.
        /// </summary>
        public string TagInhaltIrgendwoHolen(string strGanzerText, string strTagName, bool bolOhneAbschlussKlammer = false, bool bolGrossKleinIgnorieren = false)
        {

            string strErgebnis = "";
            string strTagName2 = "";
            int lngPosEinschluss, lngPosAusschluss, lngLaenge;

            lngLaenge = strGanzerText.Length;
            if (lngLaenge == 0)
            {
                return strErgebnis;
            }

            if (bolGrossKleinIgnorieren)
            {
                strGanzerText = strGanzerText.ToLower();
                strTagName = strTagName.ToLower();
            }

            lngPosEinschluss = strGanzerText.IndexOf("<" + strTagName + ">", 0);    //IndexOf: von vorne nach hinten
            if (lngPosEinschluss == -1)
            {        //Wenn nichts gefunden wurde: -1
                return "";
            }

            //Prüfen ob allfällige Leerzeichen beinhaltet sind
            lngPosAusschluss = strGanzerText.IndexOf(bolOhneAbschlussKlammer ? strTagName : strTagName + ">", lngPosEinschluss + strTagName.Length + 3);
            // The name is searched again from just past the opening tag; if it is not found
            // anywhere later, the method returns an empty string here.
            if (lngPosAusschluss != -1) //FehlerPrüfen
            {
                string strProbeTagName = (string)strGanzerText.Substring(lngPosEinschluss, lngPosAusschluss - lngPosEinschluss - 1);
            }
            else
            {
                return strErgebnis;
            }

            if (bolOhneAbschlussKlammer)
            {
                lngPosAusschluss = strGanzerText.IndexOf("</" + strTagName, lngPosEinschluss + 1);   //IndexOf: von vorne nach hinten
            }
            else
            {
                lngPosAusschluss = strGanzerText.IndexOf("</" + strTagName + ">", lngPosEinschluss + 1);   //IndexOf: von vorne nach hinten
            }

            if (lngPosAusschluss == -1)
            {        //Wenn nichts gefunden wurde: -1
                return strErgebnis;
            }

            // strTagName2 is empty, so the substring runs from the opening tag up to just before
            // the closing tag. Example: "<a><b>x</b></a>" with "b" has the opening tag at 3 and
            // the closing tag at 7, giving "<b>x" and then "x".
            strErgebnis = strGanzerText.Substring(lngPosEinschluss, lngPosAusschluss + strTagName2.Length - lngPosEinschluss);
            // Replace removes every "<name>" in the piece, so a nested tag of the same name loses
            // its opening mark as well.
            strErgebnis = strErgebnis.Replace("<" + strTagName + ">", "");
            if (bolOhneAbschlussKlammer)
            {
                strErgebnis = strErgebnis.Replace("</" + strTagName, "");
            }
            else
            {
                strErgebnis = strErgebnis.Replace("</" + strTagName + ">", "");
            }

            return strErgebnis;
        }
    }
}
