/*
 * Builds a postal address and a letter salutation for one person from an OleDb database. The
 * person's row in Namensliste is read by ID, and its name text is split word by word. Each word is
 * looked up in the Vornamen table and sorted into titles, academic grades, given names or surname
 * words; the first given name found picks Herrn or Frau, unless the Firma, Familie or mirm flags
 * take the name whole. The address text is then split at commas, postcode and place are separated,
 * and the country is set from a postcode prefix, all collected in one returned AnschriftTyp.
 */
using System;
using System.Windows.Forms;

namespace NortaTor
{
    class Adressen
    {
        /// <summary>
        /// Both fields are separate instances of ElteVio.Texte; the method below calls
        /// SonderzeichenEntfernen only on the first and Nummerisolieren only on the second, and
        /// neither field holds data between calls.
        /// </summary>
        ElteVio.Texte EntferneDieSonderzeichen = new ElteVio.Texte();
        ElteVio.Texte HoleEinWort = new ElteVio.Texte();

        /// <summary>
        /// Returns a fresh AnschriftTyp for the given ID, read through DB, which must already be
        /// open because ExecuteReader needs an open connection; the method neither opens nor closes
        /// it. When no row matches the ID, only PersonenID, an empty FamName and Land are filled
        /// in.
        /// </summary>
        public AnschriftTyp AnschriftErstellen(int lngPersonenID, System.Data.OleDb.OleDbConnection DB)
        {


            AnschriftTyp s = new AnschriftTyp();

            // These four instances are used only to read typed column values by position from the
            // two data readers below.
            TorreMex.Datenbanken NeuDB = new TorreMex.Datenbanken();
            TorreMex.Datenbanken NeuDB1 = new TorreMex.Datenbanken();
            TorreMex.Datenbanken NeuDB2 = new TorreMex.Datenbanken();
            TorreMex.Datenbanken NeuDB3 = new TorreMex.Datenbanken();
            bool bolKeinZusatz = true;

            // Going by their use, Vorname later holds the street part of the address and Stadt the
            // name text still to be split into words; strBrief collects surname words, strMangels
            // given names and strSehrGeehrt the salutation word.
            string Vorname = "";
            string Stadt = "";
            string Adresse = "";
            string strZusatzZeile = "";
            string strHofname = "";
            string strBrief = "";
            string strSehrGeehrt = "";
            string strAnredeZeile = "";
            string strMangels = "";
            string strTitel = "";
            string strTitelHinten = "";
            string strTitelOben = "";
            string strTitelVorne = "";
            string strTitelAnrede = "";
            string strWort = "";
            string strPLZOrt = "";

            // ID 0 returns before any query, so PersonenID, FamName and the empty Land default set
            // at the end are all skipped.
            if (lngPersonenID == 0) return s;

            // The FeldLesen calls below read columns by their position in this SELECT list, from 0
            // for ID up to 23 for BIC, so changing the order or inserting a column means shifting
            // every index that follows.
            string strSql = @"SELECT [ID], [Namen], [Adresse], [Familie], [Firma], [KeineAnrede], [Kundennummer], [BesondereBriefanrede], [Telefon], [EMail], [Homepage], [KeinMail], [Du], [Betriebsnummer], [EMailRechnung], [UIDNummer], [Steuernummer], [UstPauschaliert], [AlternativesRechnungsformular], [UstFreiVerrechnen], [RechnungsName], [AlternativesQuittungsformular], [IBAN], [BIC] FROM [Namensliste] WHERE [ID] = " + lngPersonenID.ToString();
            using (System.Data.OleDb.OleDbCommand findDetails = new System.Data.OleDb.OleDbCommand(strSql, DB))
            {
                using (System.Data.OleDb.OleDbDataReader dataDetails = findDetails.ExecuteReader())
                {
                    // Should several rows come back, each one overwrites the fields of s and the
                    // local strings, so the values of the last row remain.
                    while (dataDetails.Read())
                    {
                        s.PersonenID = NeuDB.FeldLesenInt32(dataDetails, 0);
                        string Namen = NeuDB3.FeldLesenString(dataDetails, 1, "");
                        s.OriginalNamen = Namen;
                        Adresse = NeuDB3.FeldLesenString(dataDetails, 2, "");
                        s.OriginalAdresse = Adresse;
                        Int16 fml = NeuDB1.FeldLesenInt16(dataDetails, 3);
                        Int16 firma = NeuDB2.FeldLesenInt16(dataDetails, 4);
                        Int16 mirm = NeuDB1.FeldLesenInt16(dataDetails, 5);
                        s.KundenNummer = NeuDB3.FeldLesenString(dataDetails, 6, "");
                        string strBesondereAnrede = NeuDB3.FeldLesenString(dataDetails, 7, "");
                        s.Strasse = "";

                        // The flag set here is for callers; the name splitting below does not read
                        // it and tests the three flags directly.
                        if (fml != 0 || firma != 0 || mirm != 0)
                        {
                            s.bolKeineAufteilungBeimNamen = true;
                        }
                        int pos = Namen.IndexOf(" ");
                        // pos is 0 only when the name starts with a space; such names skip the
                        // word analysis and take the else branch further down. A name without any
                        // space gives -1 and is analysed here like any other.
                        if (pos != 0)
                        {
                            // Both searches run on the name with a leading space, and p2 also with
                            // a trailing one, so a match at the very start gives 0 and a final
                            // "und" still matches. Example: "Hans und Eva Huber" gives p1 -1 and
                            // p2 5. Neither value is updated while the loop below removes words.
                            int p1 = (" " + Namen).IndexOf(" u.");
                            int p2 = (" " + Namen + " ").IndexOf(" und ");
                            if (p1 != -1 && p2 != -1)
                            {
                                if (fml == 0 && firma == 0 && mirm == 0)
                                {
                                    int mypos = p1;
                                    if (mypos == -1) mypos = p2;

                                    if (mypos > 0)
                                    {
                                        Namen = Namen.Substring(mypos - 1);
                                    }
                                    else
                                    {
                                        Namen = Stadt;
                                    }
                                }
                            }
                            // From here Stadt holds the whole trimmed name, and each pass of the
                            // loop takes one word off its front until nothing is left.
                            Stadt = Namen.Trim();

                            // The body runs at least once, so even an empty name makes one pass
                            // with an empty word and one Vornamen lookup, which leaves strBrief
                            // empty.
                            do
                            {
                                int pos1 = Stadt.IndexOf(",");
                                if (pos1 != -1)
                                {
                                    // The tail after a comma becomes the extra name line; the
                                    // name keeps the text before the comma.
                                    strZusatzZeile = Stadt.Substring(pos1 + 1).Trim();
                                    Stadt = Stadt.Substring(0, pos1).Trim();
                                }

                                // The Firma and mirm flags end the loop on its first pass: the
                                // whole name before any comma becomes strBrief and no word is
                                // looked up, so titles and given names are not recognised. Firma
                                // gives the salutation word "Firma", mirm an empty one.
                                if (firma != 0)
                                {
                                    //FIRMA
                                    strSehrGeehrt = "Firma";
                                    strBrief = Stadt;

                                    break;
                                }

                                if (mirm != 0)
                                {
                                    strSehrGeehrt = "";
                                    strBrief = Stadt;

                                    break;
                                }


                                // A word "u." or "und" past the first position, or the family flag,
                                // makes the whole name a family salutation.
                                if (!(p1 <= 0 && p2 <= 0) || fml != 0)
                                {
                                    //FAMILIE
                                    strSehrGeehrt = "Familie";
                                    // Like a company, a family keeps its whole name in strBrief
                                    // with no titles or given names picked out.
                                    strBrief = Stadt;

                                    break;
                                }
                                pos = Stadt.IndexOf(" ");

                                if (pos != -1)
                                {
                                    // Takes the leftmost word and removes only that word from
                                    // Stadt, so the same letters later in the name stay.
                                    strWort = HoleEinWort.Nummerisolieren(Stadt, "links", Trennzeichen: "\t");
                                    strWort = strWort.Trim();
                                    Stadt = Stadt.Remove(Stadt.IndexOf(strWort), strWort.Length);
                                    Stadt = Stadt.Trim();
                                }
                                else
                                {
                                    // With no space left this is the last word, and emptying Stadt
                                    // ends the loop after this pass.
                                    strWort = Stadt.Trim();
                                    Stadt = "";
                                }

                                // jun. and sen., in any letter case, go straight into the surname
                                // part without a table lookup and without cleaning.
                                if (strWort.ToLower() == "jun." || strWort.ToLower() == "sen.")
                                {
                                    strBrief = strBrief + " " + strWort;
                                    strBrief = strBrief.Trim();
                                }
                                else
                                {
                                    // The cleaned word is what gets looked up and stored, so the
                                    // result of SonderzeichenEntfernen decides both whether it
                                    // matches and how it appears in the salutation.
                                    strWort = EntferneDieSonderzeichen.SonderzeichenEntfernen(strWort.Trim());

                                    bool bolFoundVorname = false;
                                    //Vornamen
                                    string strSqlVN = @"SELECT [Vorname], [Titel], [TitelOben], [AkademischerGrad], [Männlich] FROM [Vornamen] WHERE [Vorname] = ?";
                                    using (System.Data.OleDb.OleDbCommand findDetailsVN = new System.Data.OleDb.OleDbCommand(strSqlVN, DB))
                                    {
                                        findDetailsVN.Parameters.AddWithValue("@Vorname", strWort);
                                        using (System.Data.OleDb.OleDbDataReader dataDetailsVN = findDetailsVN.ExecuteReader())
                                        {
                                            // Each matching row handles the word again, so a first
                                            // name stored twice in Vornamen is appended twice to
                                            // the same part.
                                            while (dataDetailsVN.Read())
                                            {
                                                bolFoundVorname = true;
                                                string strVN = NeuDB3.FeldLesenString(dataDetailsVN, 0, "");
                                                bool bolTitel = NeuDB.FeldLesenBoolean(dataDetailsVN, 1);
                                                bool bolTitelOben = NeuDB.FeldLesenBoolean(dataDetailsVN, 2);
                                                bool bolAkGrad = NeuDB.FeldLesenBoolean(dataDetailsVN, 3);
                                                bool bolMaennlich = NeuDB.FeldLesenBoolean(dataDetailsVN, 4);

                                                // The flags are tested in the order Titel,
                                                // TitelOben, AkademischerGrad, then Männlich, so a
                                                // word marked as a title is never taken as a given
                                                // name. Academic grades go into strTitel, which the
                                                // salutation uses, and also into strTitelHinten.
                                                if (bolTitel)
                                                {
                                                    strTitel = strTitel + " " + strWort;
                                                    strTitel = strTitel.Trim();
                                                }
                                                else
                                                {
                                                    if (bolTitelOben)
                                                    {
                                                        strTitelOben = strTitelOben + " " + strWort;
                                                        strTitelOben = strTitelOben.Trim();
                                                    }
                                                    else
                                                    {
                                                        if (bolAkGrad)
                                                        {
                                                            strTitel = strTitel + " " + strWort;
                                                            strTitel = strTitel.Trim();
                                                            strTitelHinten = strTitelHinten + " " + strWort;
                                                            strTitelHinten = strTitelHinten.Trim();
                                                        }
                                                        else
                                                        {
                                                            // Only the first given name found sets the
                                                            // salutation word. For "Maria Josef Huber", with
                                                            // Maria stored as female and Josef as male and Huber
                                                            // not found, strSehrGeehrt stays "Frau", strMangels
                                                            // becomes "Maria Josef" and strBrief "Huber".
                                                            if (bolMaennlich)
                                                            {
                                                                // The comparison with == is exact, letter case
                                                                // included; when the stored spelling differs from
                                                                // the word, the word counts as part of the surname
                                                                // instead of a given name.
                                                                if (strWort == strVN)
                                                                {
                                                                    if (strSehrGeehrt == "")
                                                                    {
                                                                        strSehrGeehrt = "Herrn";
                                                                    }
                                                                    strMangels = strMangels + " " + strWort;
                                                                    strMangels = strMangels.Trim();
                                                                }
                                                                else
                                                                {
                                                                    strBrief = strBrief + " " + strWort;
                                                                    strBrief = strBrief.Trim();
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (strWort == strVN)
                                                                {
                                                                    if (strSehrGeehrt == "")
                                                                    {
                                                                        strSehrGeehrt = "Frau";
                                                                    }
                                                                    if (strSehrGeehrt == "Familie")
                                                                    {
                                                                        if(strMangels == "")
                                                                        {
                                                                            strMangels = strWort.Trim();
                                                                        }
                                                                        else
                                                                        {
                                                                            strMangels = strMangels + " u. " + strWort;
                                                                            strMangels = strMangels.Trim();
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        strMangels = strMangels + " " + strWort;
                                                                        strMangels = strMangels.Trim();
                                                                    }

                                                                }
                                                                else
                                                                {
                                                                    strBrief = strBrief + " " + strWort;
                                                                    strBrief = strBrief.Trim();
                                                                }
                                                            }
                                                        }
                                                    }



                                                }
                                            }
                                        }
                                    } // using Datareader

                                    // A word that no Vornamen row matches is taken as part of the
                                    // surname, so unknown titles also land in strBrief.
                                    if (!bolFoundVorname)
                                    {
                                        strBrief = strBrief + " " + strWort;
                                        strBrief = strBrief.Trim();
                                    }
                                }

                            }
                            while (Stadt.Length > 0);
                            // A stored special salutation replaces the whole built line, titles
                            // included.
                            if (strBesondereAnrede != "")
                            {
                                strAnredeZeile = strBesondereAnrede.Trim();
                            }
                            else
                            {
                                // The salutation puts TitelOben words first, then strTitel, each
                                // followed by a space, then the surname; given names are left out.
                                // Example: strTitel "Dr." and strBrief "Huber" with "Herrn" give
                                // "Sehr geehrter Herr Dr. Huber!".
                                if (strTitelOben.Trim() != "")
                                {
                                    strTitelVorne = strTitelOben.Trim() + " ";
                                }

                                if (strTitel.Trim() != "")
                                {
                                    strTitelAnrede = strTitel.Trim() + " ";
                                }

                                switch (strSehrGeehrt.Trim())
                                {
                                    case "Herrn":
                                        strAnredeZeile = "Sehr geehrter Herr " + strTitelVorne + strTitelAnrede + strBrief + "!";
                                        break;

                                    case "Frau":

                                        strAnredeZeile = "Sehr geehrte Frau " + strTitelVorne + strTitelAnrede + strBrief + "!";
                                        break;

                                    // The family line carries the whole name but no titles.
                                    case "Familie":
                                        strAnredeZeile = "Sehr geehrte Familie " + strBrief + "!";
                                        break;

                                    // strSehrGeehrt is empty when no given name was recognised or
                                    // the mirm flag was set, and that case gets the same neutral
                                    // line as a company.
                                    case "":
                                        strAnredeZeile = "Sehr geehrte Damen und Herren!";
                                        break;

                                    case "Firma":
                                        strAnredeZeile = "Sehr geehrte Damen und Herren!";
                                        break;

                                }
                            }
                        }
                        else
                        {
                            // Names starting with a space are not split at all and always get the
                            // neutral line. Unlike the nonzero tests above, only a flag value of
                            // exactly 1 counts here, and for a company the whole name also becomes
                            // the salutation word.
                            bolKeinZusatz = true;
                            strAnredeZeile = "Sehr geehrte Damen und Herren!";
                            if (firma == 1)
                            {
                                strSehrGeehrt = Namen;
                                strBrief = Namen;
                            }
                            else
                            {
                                if (mirm == 1)
                                {
                                    strSehrGeehrt = "";
                                    strBrief = Namen;
                                }
                                else
                                {
                                    if (fml == 1)
                                    {
                                        strSehrGeehrt = "Familie";
                                        strBrief = Namen;
                                    }
                                    else
                                    {
                                        strSehrGeehrt = "";
                                        strBrief = Namen;
                                    }

                                }

                            }
                        }
                        // Phone, email and homepage are read for every row, whichever branch built
                        // the name.
                        string p3 = NeuDB3.FeldLesenString(dataDetails, 8, "");
                        string strEmail = NeuDB3.FeldLesenString(dataDetails, 9, "");
                        string strHomePage = NeuDB3.FeldLesenString(dataDetails, 10, "");
                        // The address text is split at commas: before the first are postcode and
                        // place, between the first and a second comma the street, after the second
                        // the Hofname. Example: "1234 Dorf, Hauptstraße 5, Oberhof" gives
                        // strPLZOrt "1234 Dorf", Vorname "Hauptstraße 5" and Hofname " Oberhof",
                        // still with its leading space.
                        if (Adresse.Trim().Length > 0)
                        {
                            int p = Adresse.IndexOf(",");
                            if (p != -1)
                            {
                                strPLZOrt = Adresse.Substring(0, p);
                                Vorname = Adresse.Substring(p + 1).Trim();
                                p = -1;
                                p = Vorname.IndexOf(",");
                                if (p != -1)
                                {
                                    strHofname = Vorname.Substring(p + 1);
                                    s.Hofname = strHofname;
                                    Vorname = Vorname.Substring(0, p);

                                    // The Hofname fills the extra name line only when the name
                                    // text itself had no part after a comma.
                                    if (strZusatzZeile.Trim().Length == 0)
                                    {
                                        string strenfertigen = EntferneDieSonderzeichen.SonderzeichenEntfernen(s.Hofname, false, "/");
                                        strZusatzZeile = strenfertigen;
                                    }
                                }

                            }
                            else
                            {
                                // Without any comma the whole trimmed address counts as postcode
                                // and place, and no street is left.
                                Vorname = "";
                                strPLZOrt = Adresse.Trim();
                            }
                        }


                        if (bolKeinZusatz)
                        {
                            s.PersonenID = lngPersonenID;
                            s.FamName = strBrief;
                            s.Vorname = strMangels;
                            int posLeer = strPLZOrt.IndexOf(" ");

                            if (posLeer > 0)
                            {
                                strPLZOrt = strPLZOrt.Substring(0, posLeer).Trim() + " " + strPLZOrt.Substring(posLeer);
                            }

                            s.PLZOrt = strPLZOrt;
                            s.Adresse = Vorname;
                            s.Sehr_geehr = strAnredeZeile;
                            s.Titel = strTitel;
                            s.Telefon = p3;
                            s.HomePage = strHomePage;

                            s.TitelOben = strTitelOben;
                            // A nonzero value in the KeinMail column, index 11, leaves the email
                            // empty.
                            if (NeuDB1.FeldLesenInt16(dataDetails, 11) == 0)
                            {
                                s.EMail = strEmail;
                            }
                            else
                            {
                                s.EMail = "";
                            }


                            s.NamenZusatzZeile = strZusatzZeile;
                            if (NeuDB1.FeldLesenInt16(dataDetails, 12) == 0)
                            {
                                //SIE
                                s.Du = false;
                            }
                            else
                            {
                                //DU
                                s.Du = true;

                            }
                            s.Anrede = strSehrGeehrt;
                            // GanzeAnrede is not trimmed, so an empty TitelOben leaves a trailing
                            // space. GanzerName is trimmed only at its ends, so a missing given
                            // name keeps a double space inside, e.g. "Dr.  Huber".
                            s.GanzeAnrede = s.Anrede.Trim() + " " + s.TitelOben.Trim();
                            s.GanzerName = s.Titel.Trim() + " " + s.Vorname.Trim() + " " + s.FamName.Trim();
                            s.GanzerName = s.GanzerName.Trim();

                            //PLZOrt berechnen
                            int p6 = s.PLZOrt.Trim().IndexOf(" ");
                            // A hyphen at position 1 or 2 marks a country-prefixed postcode such
                            // as "D-12345" or "CZ-...". A hyphen further right is ignored.
                            int p7 = s.PLZOrt.Trim().IndexOf("-");
                            if (p7 > 2)
                            {
                                p7 = -1;
                            }
                            // A hyphen at position 0 matches neither branch, so PLZ and Ort stay
                            // unset and Strasse stays empty. Three-letter prefixes such as "SLO-"
                            // have their hyphen at 3 and are handled by the branch without a
                            // prefix.
                            if (p7 == 1 || p7 == 2)
                            {
                                // The prefixed postcode is the first word, e.g. "D-12345".
                                s.PLZ = p6 > 0 ? s.PLZOrt.Trim().Substring(0, p6) : s.PLZOrt.Trim();
                                // Addresses of three characters or fewer after trimming are never
                                // shown as a street; Ort is then taken after the first space.
                                if (s.Adresse.Trim().Length > 3)
                                {
                                    //Hofname abtrennen NUR wenn Zahlen in der Adresse sind
                                    int p = 0;
                                    // etf ends as the index of the first digit in the address, or
                                    // -1 when it has none; the loop stops at that first digit.
                                    int etf = -1;
                                    for (p = 0; p < s.Adresse.Trim().Length; p++)
                                    {
                                        switch (s.Adresse.Substring(p, 1))
                                        {

                                            case "0":
                                                etf = p;
                                                break;

                                            case "1":
                                                etf = p;
                                                break;

                                            case "2":
                                                etf = p;
                                                break;

                                            case "3":
                                                etf = p;
                                                break;

                                            case "4":
                                                etf = p;
                                                break;

                                            case "5":
                                                etf = p;
                                                break;

                                            case "6":
                                                etf = p;
                                                break;

                                            case "7":
                                                etf = p;
                                                break;

                                            case "8":
                                                etf = p;
                                                break;

                                            case "9":
                                                etf = p;
                                                break;
                                        }
                                        if (etf >= 0)
                                        {
                                            break;
                                        }
                                    }

                                    // Every occurrence of the PLZ text is removed, so "D-12345
                                    // Neustadt" gives PLZ "D-12345" and Ort "Neustadt".
                                    s.Ort = s.PLZOrt.Replace(s.PLZ, "").Trim();


                                    // An address containing "Nr." is treated as a bare house
                                    // number: no street is shown, and Ort is taken again as the
                                    // text after the first space.
                                    if (s.Adresse.IndexOf("Nr.") >= 0)
                                    {

                                        s.Strasse = "";
                                        s.Ort = s.PLZOrt.Trim().Substring(p6 + 1).Trim();
                                    }
                                    else
                                    {

                                        // In this branch an address without any digit is not shown
                                        // as a street, so Strasse stays empty.
                                        if (etf >= 0)
                                        {
                                            //Strasse enthält Zahlen - ist ausgeschriebene Straße 
                                            s.Strasse = s.Adresse.Trim();
                                        }
                                    }



                                }
                                else
                                {
                                    s.Ort = s.PLZOrt.Trim().Substring(p6 + 1).Trim();
                                    s.Strasse = "";
                                }

                            }
                            else
                            {
                                // Here p7 is either -1 or 0, and only -1 is handled.
                                if (p7 == -1)
                                {
                                    // PLZ comes from Nummerisolieren on the trimmed postcode and
                                    // place, while Ort below is still cut after the first space.
                                    s.PLZ = HoleEinWort.Nummerisolieren(s.PLZOrt.Trim(), "Links", Trennzeichen: "\t");
                                    // Unlike the branch with a country prefix, this length test
                                    // uses the untrimmed address.
                                    if (s.Adresse.Length > 3)
                                    {
                                        //Hofname abtrennen NUR wenn Zahlen in der Adresse sind
                                        int p = 0;
                                        int etf = -1;
                                        for (p = 0; p < s.Adresse.Trim().Length; p++)
                                        {
                                            switch (s.Adresse.Substring(p, 1))
                                            {

                                                case "0":
                                                    etf = p;
                                                    break;

                                                case "1":
                                                    etf = p;
                                                    break;

                                                case "2":
                                                    etf = p;
                                                    break;

                                                case "3":
                                                    etf = p;
                                                    break;

                                                case "4":
                                                    etf = p;
                                                    break;

                                                case "5":
                                                    etf = p;
                                                    break;

                                                case "6":
                                                    etf = p;
                                                    break;

                                                case "7":
                                                    etf = p;
                                                    break;

                                                case "8":
                                                    etf = p;
                                                    break;

                                                case "9":
                                                    etf = p;
                                                    break;
                                            }
                                            if (etf >= 0)
                                            {
                                                break;
                                            }
                                        }

                                        if (s.Adresse.IndexOf("Nr.") >= 0)
                                        {
                                            //nur Nummer im Straßenadresse => nicht extra darstellen
                                            s.Strasse = "";
                                            s.Ort = s.PLZOrt.Trim().Substring(p6 + 1).Trim();
                                        }
                                        else
                                        {
                                            s.Ort = s.PLZOrt.Trim().Substring(p6 + 1).Trim();
                                            // Here the street is kept whether or not it contains a
                                            // digit, so only the length test and the "Nr." check
                                            // decide whether it is shown.
                                            if (etf >= 0)
                                            {
                                                //Strasse enthält Zahlen - ist ausgeschriebene Straße 
                                                s.Strasse = s.Adresse.Trim();
                                            }
                                            else
                                            {
                                                s.Strasse = s.Adresse.Trim();
                                            }
                                        }

                                    }
                                    else
                                    {
                                        s.Strasse = "";
                                        s.Ort = s.PLZOrt.Trim().Substring(p6 + 1).Trim();
                                    }


                                }

                            }
                            // The billing and bank columns 13 to 23 are copied as read, and
                            // keinMail keeps the raw value of column 11 that decided the email
                            // above.
                            s.Betriebsnummer = NeuDB3.FeldLesenString(dataDetails, 13, "");
                            s.EMailRechnung = NeuDB.FeldLesenBoolean(dataDetails, 14);
                            s.UIDNummer = NeuDB3.FeldLesenString(dataDetails, 15, "");
                            s.Steuernummer = NeuDB3.FeldLesenString(dataDetails, 16, "");
                            s.keinMail = NeuDB1.FeldLesenInt16(dataDetails, 11);
                            s.UmsatzsteuerPauschaliert = NeuDB.FeldLesenBoolean(dataDetails, 17);
                            s.AlternativesRechnungsformular = NeuDB.FeldLesenBoolean(dataDetails, 18);
                            s.UstFreiVerrechnen = NeuDB.FeldLesenBoolean(dataDetails, 19);
                            s.RechnungsName = NeuDB3.FeldLesenString(dataDetails, 20, "");
                            s.AlternativesQuittungsformular = NeuDB.FeldLesenBoolean(dataDetails, 21);
                            s.IBAN = NeuDB3.FeldLesenString(dataDetails, 22, "");
                            s.BIC = NeuDB3.FeldLesenString(dataDetails, 23, "");
                        }
                    }
                }
            }

            // Set again after the reader is closed so FamName is filled even when no row was read,
            // in which case it is empty.
            s.FamName = strBrief;

            // Covers a missing row and a row whose ID was read as 0, so the caller always gets the
            // requested ID back.
            if (s.PersonenID == 0)
            {
                s.PersonenID = lngPersonenID;
            }
            // The country comes from the raw, untrimmed address, so a leading space hides the
            // prefix. The prefixes do not overlap, since StartsWith compares from the first
            // character, so "CH-..." never matches "H-" and at most one test applies.
            if (Adresse.StartsWith("D-"))
            {
                s.Land = "DEUTSCHLAND";
            }
            if (Adresse.StartsWith("CZ-"))
            {
                s.Land = "TSCHECHISCHE REPUBLIK";
            }
            if (Adresse.StartsWith("SK-"))
            {
                s.Land = "SLOWAKEI";
            }
            if (Adresse.StartsWith("H-"))
            {
                s.Land = "UNGARN";
            }
            if (Adresse.StartsWith("SLO-"))
            {
                s.Land = "SLOWENIEN";
            }
            if (Adresse.StartsWith("I-"))
            {
                s.Land = "ITALIEN";
            }
            if (Adresse.StartsWith("CH-"))
            {
                s.Land = "SCHWEIZ";
            }
            if (Adresse.StartsWith("FL-"))
            {
                s.Land = "LIECHTENSTEIN";
            }
            // After this step Land is never null; a missing or unknown prefix leaves it empty.
            if (s.Land == null)
            {
                s.Land = "";
            }

            return s;
        }
    }
}
