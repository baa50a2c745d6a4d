/*
 * Helpers that find XML-like tags in a string by plain text search, with no XML parser.
 * GanzenUmgebendenTagHolen walks backwards from a position to the nearest opening tag.
 * TagInhaltIrgendwoHolen returns the inner text of the first occurrence of a tag.
 * TagInhaltAusschneiden cuts out the first complete element and returns it, together with the
 * remaining text, in a TagInhaltAusschneidenTyp. XMLKopfzeile builds a declaration line. The
 * methods share no state; each works only on the strings passed in.
 */
using System;
using System.Windows.Forms;

namespace AldeMex
{
    //***** DieXMLRoutinen *****
   

	class XMLRoutinen
	{
		/// <summary>
		/// Scans backwards from lngStartPosition down to index 1 for "&lt;tag&gt;", then returns
		/// the text from there through the first "&lt;/tag&gt;" after it. It returns "" when no
		/// closing tag follows. Example: for "a&lt;b&gt;xy&lt;/b&gt;", tag "b" and start 5, the
		/// match is at p=1 and the closing tag at 6, so 6-1+1+3 = 9 characters give
		/// "&lt;b&gt;xy&lt;/b&gt;".
		/// </summary>
		public string GanzenUmgebendenTagHolen(string strGanzerText, string strGesuchterTag, int lngStartPosition)
		{
            // Beginn und Ende eines Tags holen, wenn man in der Mitte steht

            string strErgebnis="";
            int lngBeginn=0;
            int lngEnde=0;
            int lngKomischx=0;
            int lngBrLaenge=strGanzerText.Trim().Length;
            
            // Returns early only when the start lies well beyond the trimmed text: trimmed length
            // 10, tag "b" and start 14 give 10 < 11 and an empty result.
            if(lngBrLaenge<lngStartPosition-strGesuchterTag.Length-2) 
            {
                return strErgebnis;
            }
 
 
            //String vom Startpunkt rückwärts absuchen nach dem Tag:
            for (int p= lngStartPosition; p > 0; p--)
            {
                if (strGanzerText.Substring(p, strGesuchterTag.Length+2)=="<"+strGesuchterTag+">")
                {
                    // Searches forward from the opening tag for the first closing tag, so with
                    // nested tags of the same name the inner closing tag ends the span.
                    lngEnde = strGanzerText.IndexOf("</"+ strGesuchterTag + ">", p);
                    if (lngEnde==-1) { return strErgebnis; }
                    // "</tag>" is tag.Length+3 characters long, so the length runs from the
                    // opening "<" up to and including the closing ">".
                    strErgebnis = strGanzerText.Substring(p-lngBeginn, lngEnde - p + strGesuchterTag.Length+3 + lngKomischx);
                    break;
                }
            }
            return strErgebnis;
		}


        
        /// <summary>
		/// Kopfzeile für XML-TXT-Datei wird generiert
		/// </summary>
		/// <param Name="Code"></param>
		/// <returns></returns>
		public string XMLKopfzeile(string Code = "iso-8859-15")
		{
			// Produces a single line with no trailing line break, e.g. <?xml version="1.0"
			// encoding="iso-8859-15"?> for the default.
			string strErgebnis = "<?xml version=" + "\"" + "1.0" + "\"" + " encoding="+"\"" + Code+ "\""+ "?"+">";
			return strErgebnis;
		}


      
       
        /// <summary>
        /// Inhalt aus <Tag> und </Tag> heraussuchen
        /// </summary>
		/// <param Name="strGanzerText"></param>
        /// <param name="strTagName"></param>
        /// <param name="bolOhneAbschlussKlammer">Schließender Tag ohne Abschlussklammer</param>
        /// <param name="bolGrossKleinIgnorieren">Groß- und Kleinschreibung ignorieren</param>
        /// <param name="OeffnenTagOhneAbschlussKlammer">Öffnender Tag ohne Abschlussklammer</param>
        /// <returns></returns>
        public string TagInhaltIrgendwoHolen(string strGanzerText, string strTagName, bool bolOhneAbschlussKlammer=false, bool bolGrossKleinIgnorieren=false, bool OeffnenTagOhneAbschlussKlammer=false)
		{
         
            // Returns "" for empty text, a missing opening tag, or no later occurrence of "name>".
            // Otherwise it returns the text between the first opening tag and the next closing
            // tag.
            string strErgebnis="";
            string strAbschlussKlammer="";
      
            int lngStart=0;
            int lngEnde=0;
            int Langtextlaenge = strGanzerText.Length;

            if (Langtextlaenge == 0 ) return strErgebnis;

			//Bei Ignorierung der Groß- und Kleinschreibung Text in kleinbuchstaben umwandeln
			if(bolGrossKleinIgnorieren)
			{
				// Both strings are lowercased, so the returned content is lowercase as well when
				// case is ignored.
				strGanzerText = strGanzerText.ToLower();
				strTagName = strTagName.ToLower();
			}

            if(OeffnenTagOhneAbschlussKlammer)
            {
                // Matches any "<name" prefix, so opening tags with attributes are found, and so
                // are longer tag names that start the same way.
                lngStart = strGanzerText.IndexOf("<"+strTagName,0);
            }
            else
            {
                lngStart = strGanzerText.IndexOf("<"+strTagName+">",0);
            }


            if(lngStart==-1) { return "";}
         

            // Looks for "name>" starting just past the opening tag. This normally finds the
            // closing tag, and extraction only proceeds when one exists.
            int lngKleinAnfangPruefung = strGanzerText.IndexOf(strTagName + ">", lngStart + strTagName.Length + 3);
		
            if(lngKleinAnfangPruefung != -1)
            {
                string str1 = strGanzerText.Substring(lngStart, lngKleinAnfangPruefung - lngStart - 1);
                bool bolKleinZulaessig=false;

                if(bolOhneAbschlussKlammer)
                {
                    strAbschlussKlammer = "";
                    // With an empty strAbschlussKlammer this searches for "</" alone, so the
                    // content ends at the first closing tag of any name.
                    lngEnde=strGanzerText.IndexOf("</"+ strAbschlussKlammer, lngStart + 1);
                    if(lngEnde!=-1) { bolKleinZulaessig=true;  }
                }
                else
                { 
                    // The first "</name>" after the opening tag ends the content.
                    lngEnde=strGanzerText.IndexOf("</"+ strTagName + ">", lngStart + 1);
                    bolKleinZulaessig = true;
                }
                
                

                if (lngEnde!=-1 && bolKleinZulaessig==true)
                {
                    // Takes the text from the opening tag up to just before the closing "<", then
                    // strips every "<name>" inside it. Example: for "<b>xy</b>" lngEnde is 5,
                    // Substring(0,5) gives "<b>xy", and the result is "xy".
                    strErgebnis = strGanzerText.Substring(lngStart,lngEnde-lngStart+strAbschlussKlammer.Length);
                    strErgebnis = strErgebnis.Replace("<"+strTagName+">","");
                    
                    if(bolOhneAbschlussKlammer)
                    {
                        strErgebnis = strErgebnis.Replace("</"+strTagName,"");
                    }
                    else
                    {
                        strErgebnis = strErgebnis.Replace("</"+strTagName+">","");
                    }
                }
              

            }

            return strErgebnis;
		}


        /// <summary>
        /// Ganzen Tag <..Tag>...</..Tag> herausschneiden
        /// </summary>
        /// <param name="strGanzeDatei"></param>
        /// <param name="strTagName"></param>
        /// <param name="bolMitEingrenzungZurueck"></param>
        /// <returns></returns>
        public TagInhaltAusschneidenTyp TagInhaltAusschneiden(string strGanzeDatei, string strTagName, bool bolMitEingrenzungZurueck=false)
        {
            TagInhaltAusschneidenTyp typErgebnis = new TagInhaltAusschneidenTyp();

            int  intText, intA, intStart, intMitte, intStopp,intAktuell,intMittelInnen,intCursor = 0;
            string strR, strTag, strTagOhneTagoben;
            string EndTag = "";

            // For empty or whitespace-only input, and likewise for a missing opening or closing
            // tag below, Rest returns the input unchanged, Tag is "" and Gefunden is false.
            if (strGanzeDatei.Trim().Length == 0)
            {
                typErgebnis.Rest = strGanzeDatei;
                typErgebnis.Tag = "";
                typErgebnis.Gefunden = false;
                return typErgebnis;
            }

            string strStart = "<"+strTagName+">";
            
            //Anfang
            intStart = strGanzeDatei.IndexOf(strStart);
            if (intStart == -1)
            {
                typErgebnis.Rest = strGanzeDatei;
                typErgebnis.Tag = "";
                typErgebnis.Gefunden = false;
                return typErgebnis;
            }

            //Ende
            EndTag = "</"+strTagName+">";
            // The closing tag is searched from the opening tag's position, so a "</name>" that
            // appears earlier in the text is ignored.
            intStopp = strGanzeDatei.IndexOf(EndTag, intStart);
            if (intStopp == -1)
            {
                typErgebnis.Rest = strGanzeDatei;
                typErgebnis.Tag = "";
                typErgebnis.Gefunden = false;
                return typErgebnis;
            }

            strTag = strGanzeDatei.Substring(intStart, intStopp - intStart + EndTag.Length);
            // Replace removes every identical copy of the cut element from the whole text, so two
            // equal elements both vanish from Rest.
            strR = strGanzeDatei.Replace(strTag, "");

            // Removes all copies of the opening and closing tag strings, so nested tags of the
            // same name are stripped from the inner text too.
            strTagOhneTagoben = strTag.Replace(strStart, ""); 
            strTagOhneTagoben = strTagOhneTagoben.Replace(EndTag , "");

            // When true, Tag keeps the enclosing "<name>" and "</name>"; otherwise only the inner
            // text is returned.
            if(bolMitEingrenzungZurueck==true)
            {
                typErgebnis.Tag = strTag;
            }
            else
            {
                typErgebnis.Tag = strTagOhneTagoben;
            }

            typErgebnis.Gefunden = true;
            typErgebnis.Rest = strR;
            return typErgebnis;
        }

        public KundeInBehandlungTyp KundeInBehandlung(string BehandlungXMl)
        {
            KundeInBehandlungTyp KundeInBehandlungErgebnis = new KundeInBehandlungTyp(); 

           

            return KundeInBehandlungErgebnis;
        }
        
    }   



    /// <summary>
    /// Result of TagInhaltAusschneiden. Tag holds the cut element or its inner text, Rest holds the
    /// input without it, and Gefunden is true only when both tags were found.
    /// </summary>
    public class TagInhaltAusschneidenTyp
    {
        public string Tag;
        public string Rest;
        public bool Gefunden;
    }

    /// <summary>
    /// Plain field holder returned by KundeInBehandlung.
    /// </summary>
    public class KundeInBehandlungTyp
    {
        public int PersonenID;
        public string PersonenName;
        public string PersonenAdresse;
        public string PersonenEMail;
    }


}
