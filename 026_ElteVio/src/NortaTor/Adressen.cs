/*
 * Turns one Namensliste row into an AnschriftTyp with the parts a letter needs. The name field is
 * consumed word by word from the left. Each word is looked up in the Vornamen table, which decides
 * whether it becomes a title, a leading title, a first name (setting Herrn or Frau) or part of the
 * family name, and a salutation line is built from the result. The address field is split at
 * commas into PLZ/Ort, street line and Hofname, and PLZ, Ort, Strasse and Land are derived from
 * it. Both queries run on the caller's open connection, the Vornamen lookup while the outer reader
 * is still open.
 */
using System.Data.OleDb;
using TorreMex;
using ElteVio;

namespace NortaTor
{
    internal class Adressen
    {
        /// <summary>
        /// Two separate Texte instances: this one is only used for SonderzeichenEntfernen, the next
        /// only for Nummerisolieren.
        /// </summary>
        ElteVio.Texte EntferneDieSonderzeichen = new ElteVio.Texte();
        ElteVio.Texte HoleEinWort = new ElteVio.Texte();

        public AnschriftTyp AnschriftErstellen(int lngPersonenID, OleDbConnection DB)
        {
            AnschriftTyp Anschrift = new AnschriftTyp();

            // The FeldLesen helpers read only from the reader passed in and use no instance state,
            // so which of these four instances a read goes through makes no difference to its
            // value.
            Datenbanken Datenbank = new Datenbanken();
            Datenbanken Datenbanken = new Datenbanken();
            Datenbanken Datenbanken1 = new Datenbanken();
            Datenbanken Datenbanken2 = new Datenbanken();


            // Starts true and is set to true again in the unsplittable branch, never to false, so
            // the block that fills the result fields runs for every row read.
            bool bolAuteilungGefunden = true;
            string strNamen = "";
            string strAdresse = "";
            string strBrief = "";
            string strBrief1 = "";
            string strBrief2 = "";
            string strBrief3 = "";
            string strBriefTitel = "";
            string strHofnameAufteilung = "";
            string strNamenZusatzZeile = "";
            string strNamenAufteilung = "";
            string strFamName = "";
            string strVorname = "";
            string strTitel = "";
            string strTitelOben = "";
            string strSehr_geehr = "";
            string strAnrede = "";
            string strPLZOrt = "";
            string strTelefon = "";
            string strEMail = "";
            string strHomePage = "";


            // Ohne PersonenID wird eine leere Anschrift zurückgegeben.
            if (lngPersonenID == 0)
            {
                return Anschrift;
            }

            // Person aus der Datenbank lesen
            string strSQLBefehl = "SELECT ID, Namen, Adresse, Familie, Firma, KeineAnrede, Kundennummer, BesondereBriefanrede, Telefon, EMail, Homepage, KeinMail, Du, Betriebsnummer, EMailRechnung, UIDNummer, Steuernummer, UstPauschaliert, AlternativesRechnungsformular, UstFreiVerrechnen, RechnungsName, AlternativesQuittungsformular, IBAN, BIC FROM Namensliste WHERE ID = " + lngPersonenID.ToString();
            // The ID is an int, so concatenating it can only produce a number literal. The column
            // order of this SELECT fixes the indices 0 to 23 used by every FeldLesen call below;
            // adding or moving a column means renumbering them.
            using (OleDbCommand Befehl = new OleDbCommand(strSQLBefehl, DB))

            using (OleDbDataReader dataReader = Befehl.ExecuteReader())
            {
                // Accumulators such as strVorname, strTitel and strFamName are not reset inside
                // this loop, so a second matching row would append to the first row's parts; the
                // method relies on the ID matching one row.
                while (dataReader.Read())
                {
                    Anschrift.PersonenID = Datenbanken.FeldLesenInt32(dataReader, 0);

                    // Namen einlesen
                    strNamen = Datenbanken2.FeldLesenString(dataReader, 1, "");
                    Anschrift.OriginalNamen = strNamen;

                    // Adresse einlesen
                    strAdresse = Datenbanken2.FeldLesenString(dataReader, 2, "");
                    Anschrift.OriginalAdresse = strAdresse;

                    // Flags are read as short and tested for non-zero; FeldLesenInt16 turns NULL
                    // into 0, so a NULL flag counts as not set.
                    short intFamilie = Datenbanken1.FeldLesenInt16(dataReader, 3);
                    short intFima = Datenbanken1.FeldLesenInt16(dataReader, 4);
                    short intKeineAnrede = Datenbanken1.FeldLesenInt16(dataReader, 5);
                    Anschrift.KundenNummer = Datenbanken2.FeldLesenString(dataReader, 6, "");
                    string strBesondereBriefanrede = Datenbanken2.FeldLesenString(dataReader, 7, "");


                    // Strasse starts empty and stays so unless one of the PLZ branches below finds
                    // a street line.
                    Anschrift.Strasse = "";

                    // The stored flag only informs the caller; the splitting below still runs, but
                    // each of these flags ends the word loop on its first pass.
                    if ((intFamilie != 0) || (intFima != 0) || (intKeineAnrede != 0))
                    {
                        Anschrift.bolKeineAufteilungBeimNamen = true;
                    }

                    // Aufteilung: Versuche den Namen aufzuteilen
                    int intLeerAufteilung = strNamen.IndexOf(" ");
                    // IndexOf gives -1 when there is no space, so single-word and empty names also
                    // take this splitting path; only a name whose first character is a space
                    // (index 0) reaches the else branch further down.
                    if (intLeerAufteilung != 0)
                    {
                        // The leading space lets the connector match at the start of the name and
                        // the trailing space lets a final "und" match; positions refer to the
                        // padded string. Example: "Hans u. Maria Huber" becomes " Hans u. Maria
                        // Huber" and " u." is found at 5.
                        int intUnd = (" " + strNamen).IndexOf(" u.");
                        int intUnd1 = (" " + strNamen + " ").IndexOf(" und ");


                        // The name is only cut here when both " u." and " und " occur and none of
                        // the three flags is set; a name with just one connector passes unchanged
                        // to the family check in the loop.
                        if ((intUnd != -1) && (intUnd1 != -1))
                        {
                            if ((intFamilie == 0) && (intFima == 0) && (intKeineAnrede == 0))
                            {
                                int intUnd2 = intUnd;
                                if (intUnd2 == -1)
                                {
                                    intUnd2 = intUnd1;
                                }

                                // intUnd2 is a position in the padded string, so intUnd2 - 1 is
                                // the index of the same space in the original. Example: "Hans u.
                                // Maria und Huber" gives 5, and Substring(4) leaves " u. Maria und
                                // Huber". At position 0 (the name begins with "u.") the name is
                                // replaced by strNamenAufteilung, which is still empty here.
                                if (intUnd2 > 0)
                                {
                                    strNamen = strNamen.Substring(intUnd2 - 1);
                                }
                                else
                                {
                                    strNamen = strNamenAufteilung;
                                }
                            }
                        }

                        // strNamenAufteilung holds the words not yet consumed; the loop below
                        // removes them from the left until it is empty.
                        strNamenAufteilung = strNamen.Trim();

                        {
                            // A do-while body runs at least once, even for an empty remainder, and
                            // continue jumps to the length check, so the loop also ends after a
                            // final jun. or sen. Example: "Hans Huber", with Hans stored as a male
                            // first name and Huber not in Vornamen, gives Anrede Herrn, Vorname
                            // "Hans", FamName "Huber" and the salutation "Sehr geehrter Herr
                            // Huber!".
                            do

                            {
                                // Den ersten Teil ausfindig machen
                                
                                // Enthält der Name ein Komma?
                                int intKomma = strNamenAufteilung.IndexOf(",");
                                // Everything after the first comma becomes the extra name line and
                                // is cut from the remainder. This runs on every pass, so a comma
                                // in a later remainder would replace the line. Example: "Huber
                                // Hans, Gasthof Post" leaves "Huber Hans" and the line "Gasthof
                                // Post".
                                if (intKomma != -1)
                                {
                                    strNamenZusatzZeile = strNamenAufteilung.Substring(intKomma + 1).Trim();
                                    strNamenAufteilung = strNamenAufteilung.Substring(0, intKomma).Trim();
                                }

                                // Person ist als Firma markiert
                                if (intFima != 0)
                                {
                                    strAnrede = "Firma";
                                    strFamName = strNamenAufteilung;
                                    break;
                                }

                                // Person ist als unbekantt markiert
                                if (intKeineAnrede != 0)
                                {
                                    strAnrede = "";
                                    strFamName = strNamenAufteilung;
                                    break;
                                }

                                // Im Namen kommt "und" vor oder
                                // der Datensatz ist als Familie markiert
                                if (!((intUnd <= 0) && (intUnd1 <= 0)) || (intFamilie != 0))
                                {
                                    // A connector counts when it is found past padded position 0.
                                    // Example: "Hans und Maria Huber" has " und " at 5, so Anrede
                                    // becomes Familie and FamName the whole "Hans und Maria
                                    // Huber"; a name that only starts with "und " does not count.
                                    strAnrede = "Familie";
                                    strFamName = strNamenAufteilung;
                                    break;
                                }

                                // Von linken Rand des variablen Teils wird ein Wort ausgeschnitten und
                                // bei der Aufteilung berücksichtigt.
                                int intLeerzeichenMitte = strNamenAufteilung.IndexOf(" ");
                                // The word is split off with a tab as separator. Only that first
                                // occurrence is then removed from the rest.
                                if (intLeerzeichenMitte != -1)
                                {
                                    strBrief = HoleEinWort.Nummerisolieren(strNamenAufteilung, "links", "\t");
                                    strBrief = strBrief.Trim();
                                    strNamenAufteilung = strNamenAufteilung.Remove(strNamenAufteilung.IndexOf(strBrief), strBrief.Length);
                                    strNamenAufteilung = strNamenAufteilung.Trim();
                                }
                                else // ist nur noch ein Wort übrig
                                {
                                    // Emptying the remainder here makes the loop end once this
                                    // last word has been placed.
                                    strBrief = strNamenAufteilung.Trim();
                                    strNamenAufteilung = "";
                                }

                                // jun. and sen. are compared case-insensitively and appended to
                                // the family name before SonderzeichenEntfernen runs, so they are
                                // stored as the trimmed word reads.
                                if (strBrief.ToLower() == "jun." || strBrief.ToLower() == "sen.")
                                {
                                    strFamName = strFamName + " " + strBrief;
                                    strFamName = strFamName.Trim();
                                    continue;
                                }

                                // Every other word goes through SonderzeichenEntfernen first; the
                                // returned text is both the lookup key and the text stored in the
                                // name parts below.
                                strBrief = EntferneDieSonderzeichen.SonderzeichenEntfernen(strBrief);

                                // Versuche im Einlesewort die obigen Felder herauszufinden
                                bool bolGefunden = false;

                                // Name einlesen falls möglich
                                string strSQLBefehl1 = "SELECT Vorname, Titel, TitelOben, AkademischerGrad, [Männlich] FROM Vornamen WHERE Vorname = ?";
                                // The Vornamen lookup runs once per word, on the same connection
                                // as the outer reader, which is still open at this point.
                                using (OleDbCommand Befehl1 = new OleDbCommand(strSQLBefehl1, DB))
                                {
                                    // OleDb binds parameters by position to the ? placeholder; the
                                    // name "@Vorname" does not take part in the binding.
                                    Befehl1.Parameters.AddWithValue("@Vorname", strBrief);

                                    // Each matching row is checked in the order Titel, TitelOben,
                                    // AkademischerGrad, Männlich, and the first flag that is set
                                    // decides where the word goes; continue then moves on to the
                                    // next row.
                                    using (OleDbDataReader dataReader1 = Befehl1.ExecuteReader())

                                        while (dataReader1.Read())
                                        {
                                            // Any matching row marks the word as known, so the
                                            // fallback at the end of the pass does not add it to
                                            // the family name again.
                                            bolGefunden = true;
                                            string strVorname1 = Datenbanken2.FeldLesenString(dataReader1, 0);
                                            bool bolTitel = Datenbank.FeldLesenBoolean(dataReader1, 1);
                                            bool bolTitelOben = Datenbank.FeldLesenBoolean(dataReader1, 2);
                                            bool bolGrad = Datenbank.FeldLesenBoolean(dataReader1, 3);
                                            bool bolMann = Datenbank.FeldLesenBoolean(dataReader1, 4);

                                            // Falls Belegungstitel
                                            if (bolTitel == true)
                                            {
                                                // Titel and AkademischerGrad both collect in
                                                // strTitel; TitelOben collects separately for the
                                                // part placed before the name.
                                                strTitel = strTitel + " " + strBrief;
                                                strTitel = strTitel.Trim();
                                                continue;
                                            }

                                            // Falls Titel voran
                                            if (bolTitelOben == true)
                                            {
                                                strTitelOben = strTitelOben + " " + strBrief;
                                                strTitelOben = strTitelOben.Trim();
                                                continue;
                                            }

                                            // Falls akademischer Grad
                                            if (bolGrad == true)
                                            {
                                                strTitel = strTitel + " " + strBrief;
                                                strTitel = strTitel.Trim();
                                                continue;
                                            }

                                            // falls männlich
                                            if (bolMann == true)
                                            {
                                                // C# == compares case-sensitively, so the word
                                                // counts as a first name only when it is spelt
                                                // exactly like the stored Vorname; otherwise it is
                                                // appended to the family name.
                                                if (strBrief == strVorname1)
                                                {
                                                    // Only the first recognised first name sets the
                                                    // salutation; later first names, male or female,
                                                    // keep it. Example: with Anna stored female and Hans
                                                    // male, "Anna Hans Huber" gives Frau and Vorname
                                                    // "Anna Hans".
                                                    if (strAnrede == "")
                                                    {
                                                        strAnrede = "Herrn";
                                                    }
                                                    strVorname = strVorname + " " + strBrief;
                                                    strVorname = strVorname.Trim();
                                                }
                                                else
                                                {
                                                    strFamName = strFamName + " " + strBrief;
                                                    strFamName = strFamName.Trim();
                                                }
                                                continue;
                                            }

                                            // sonst weiblich
                                            if (strBrief == strVorname1)
                                            {
                                                if (strAnrede == "")
                                                {
                                                    strAnrede = "Frau";
                                                }
                                                if (strAnrede == "Familie")
                                                {
                                                    if (strVorname == "")
                                                    {
                                                        strVorname = strBrief.Trim();
                                                    }
                                                    else
                                                    {
                                                        strVorname = strVorname + " u. " + strBrief;
                                                        strVorname = strVorname.Trim();
                                                    }
                                                }
                                                else
                                                {
                                                    strVorname = strVorname + " " + strBrief;
                                                    strVorname = strVorname.Trim();
                                                }
                                            }
                                            else
                                            {
                                                // A row flagged female whose stored spelling differs
                                                // from the word sends the word to the family name.
                                                strFamName = strFamName + " " + strBrief;
                                                strFamName = strFamName.Trim();
                                                continue;
                                            }
                                        }
                                }

                                // falls nicht gefunden
                                if ((bolGefunden != true))
                                {
                                    // A word with no row in Vornamen becomes part of the family
                                    // name, in reading order.
                                    strFamName = strFamName + " " + strBrief;
                                    strFamName = strFamName.Trim();
                                }
                            } while ((strNamenAufteilung.Length > 0));


                            // Sind die Briefinformationen vorhanden?
                            if ((strBesondereBriefanrede != ""))
                            {
                                // A stored special salutation replaces the built one entirely;
                                // titles and name parts are then not used for it.
                                strSehr_geehr = strBesondereBriefanrede.Trim();
                            }
                            else
                            {
                                if (strTitelOben.Trim() != "")
                                {
                                    strBrief1 = strTitelOben.Trim() + " ";
                                }

                                if (strTitel.Trim() != "")
                                {
                                    strBriefTitel = strTitel.Trim();
                                }

                                if (strHofnameAufteilung.Trim() != "")
                                {
                                    strHofnameAufteilung = strHofnameAufteilung + " ";
                                }

                                // Herrn and Frau build the line from leading title, title and
                                // family name; Familie uses only the family name; an empty Anrede
                                // and Firma both get the generic "Sehr geehrte Damen und Herren!".
                                switch (strAnrede.Trim())
                                {
                                    case "Herrn":
                                        strSehr_geehr = "Sehr geehrter Herr " + strBrief1 + strBriefTitel + strHofnameAufteilung + strFamName + "!";
                                        break;
                                    case "Frau":
                                        strSehr_geehr = "Sehr geehrter Frau " + strBrief1 + strBriefTitel + strHofnameAufteilung + strFamName + "!";
                                        break;
                                    case "Familie":
                                        strSehr_geehr = "Sehr geehrte Familie " + strFamName + "!";
                                        break;
                                    case "":
                                        strSehr_geehr = "Sehr geehrte Damen und Herren!";
                                        break;
                                    case "Firma":
                                        strSehr_geehr = "Sehr geehrte Damen und Herren!";
                                        break;
                                }
                            }
                        }

                    }
                    else
                    {
                        // Der Name ist nicht aufteilbar.
                        bolAuteilungGefunden = true;
                        // Here the flags must equal exactly 1, unlike the != 0 tests above, so any
                        // other non-zero flag falls through to the last branch; the salutation is
                        // always the generic one.
                        strSehr_geehr = "Sehr geehrte Damen und Herren!";
                        // For a firm the whole name field also becomes the Anrede.
                        if (intFima == 1)
                        {
                            strAnrede = strNamen;
                            strFamName = strNamen;
                        }
                        else
                        {
                            if (intKeineAnrede == 1)
                            {
                                strAnrede = "";
                                strFamName = strNamen;
                            }
                            else
                            {
                                if (intFamilie == 1)
                                {
                                    strAnrede = "Familie";
                                    strFamName = strNamen;
                                }
                                else // Fall sollte so nicht vorkommen.
                                {
                                    strAnrede = "";
                                    strFamName = strNamen;
                                }
                            }
                        }
                    }

                    strTelefon = Datenbanken2.FeldLesenString(dataReader, 8);
                    strEMail = Datenbanken2.FeldLesenString(dataReader, 9);
                    strHomePage = Datenbanken2.FeldLesenString(dataReader, 10);

                    // Wenn sie vorhanden ist, aus der Adresse PLZ-Ort 
                    // den Rest isolieren.
                    if (strAdresse.Trim().Length != 0)
                    {
                        // The address is read as PLZ/Ort, then street line, then Hofname,
                        // separated by commas. Example: "D-12345 Berlin, Hauptstr. 5, Hof Linde"
                        // gives PLZOrt "D-12345 Berlin", street line "Hauptstr. 5" and Hofname "
                        // Hof Linde" with its leading space, since that part is not trimmed.
                        int intKomma = strAdresse.IndexOf(",");
                        if (intKomma != -1)
                        {
                            strPLZOrt = strAdresse.Substring(0, intKomma);
                            strBrief2 = strAdresse.Substring(intKomma + 1).Trim();

                            intKomma = -1;
                            intKomma = strBrief2.IndexOf(",");
                            if (intKomma != -1)
                            {
                                strBrief3 = strBrief2.Substring(intKomma + 1);
                                Anschrift.Hofname = strBrief3;
                                strBrief2 = strBrief2.Substring(0, intKomma);
                                // The Hofname only becomes the extra name line when the name field
                                // gave none through its own comma.
                                if (strNamenZusatzZeile.Trim().Length == 0)
                                {
                                    string strN = EntferneDieSonderzeichen.SonderzeichenEntfernen(Anschrift.Hofname, false, "/");
                                    strNamenZusatzZeile = strN;
                                }
                            }
                        }
                        else
                        {
                            // Without a comma the whole trimmed address is PLZ/Ort and there is no
                            // street line.
                            strBrief2 = "";
                            strPLZOrt = strAdresse.Trim();
                        }
                    }

                    // Briefanrede ist vorhanden.
                    if (bolAuteilungGefunden == true)
                    {
                        Anschrift.PersonenID = lngPersonenID;
                        Anschrift.FamName = strFamName;
                        Anschrift.Vorname = strVorname;
                        // intD > 0 skips the rebuild when PLZOrt has no space or starts with one;
                        // otherwise the first word is trimmed and joined to the rest with a space.
                        int intD = strPLZOrt.IndexOf(" ");
                        if (intD > 0)
                        {
                            strPLZOrt = strPLZOrt.Substring(0, intD).Trim() + " " + strPLZOrt.Substring(intD);
                        }
                        Anschrift.PLZOrt = strPLZOrt;
                        Anschrift.Adresse = strBrief2;
                        Anschrift.Sehr_geehr = strSehr_geehr;
                        Anschrift.Titel = strTitel;
                        Anschrift.Telefon = strTelefon;
                        Anschrift.HomePage = strHomePage;
                        Anschrift.TitelOben = strTitelOben;

                        // A non-zero column 11 (KeinMail) empties the e-mail here; its raw value
                        // is also kept in keinMail further down.
                        if (Datenbanken1.FeldLesenInt16(dataReader, 11) == 0)
                        {
                            Anschrift.EMail = strEMail;
                        }
                        else
                        {
                            Anschrift.EMail = "";
                        }

                        Anschrift.NamenZusatzZeile = strNamenZusatzZeile;

                        // Any non-zero value sets Du; NULL reads as 0 and gives false.
                        if (Datenbanken1.FeldLesenInt16(dataReader, 12) == 0)
                        {
                            Anschrift.Du = false;
                        }
                        else
                        {
                            Anschrift.Du = true;
                        }

                        Anschrift.Anrede = strAnrede;
                        // GanzeAnrede and GanzerName join parts with single spaces and trim only
                        // the ends. Example: Titel "Mag.", Vorname "Anna", FamName "Huber" gives
                        // GanzerName "Mag. Anna Huber".
                        Anschrift.GanzeAnrede = Anschrift.Anrede.Trim() + " " + Anschrift.TitelOben.Trim();
                        Anschrift.GanzerName = Anschrift.Titel.Trim() + " " + Anschrift.Vorname.Trim() + " " + Anschrift.FamName.Trim();
                        Anschrift.GanzerName = Anschrift.GanzerName.Trim();

                        int intErstesLeerzeichen1 = Anschrift.PLZOrt.Trim().IndexOf(" ");
                        // A dash at index 1 or 2 of the trimmed PLZOrt marks a country prefix such
                        // as "D-" or "CH-"; a dash further right counts as none (-1). Example:
                        // "SLO-1000 Ljubljana" has its dash at 3 and so takes the no-prefix
                        // branch.
                        int intStern = Anschrift.PLZOrt.Trim().IndexOf("-");
                        if (intStern > 2)
                        {
                            intStern = -1;
                        }
                        // A dash at index 0 matches neither this branch nor the -1 branch below,
                        // so PLZ and Ort then stay null.
                        if ((intStern == 1) || (intStern == 2))
                        {
                            // The prefixed code is the first word of PLZOrt. For
                            // example, "D-12345 Berlin" gives PLZ "D-12345".
                            Anschrift.PLZ = intErstesLeerzeichen1 > 0 ? Anschrift.PLZOrt.Trim().Substring(0, intErstesLeerzeichen1) : Anschrift.PLZOrt.Trim();

                            // A street line of three characters or fewer after trimming gives no
                            // street, only PLZ and Ort.
                            if (Anschrift.Adresse.Trim().Length > 3)
                            {
                                // The scan records the index of the first digit in the street
                                // line, or -1 when there is none, and stops at that digit.
                                // Example: "Hauptstr. 5" gives 10.
                                int intX = 0;
                                int intInt = -1;
                                for (intX = 0; intX < Anschrift.Adresse.Trim().Length; intX++)
                                {
                                    switch (Anschrift.Adresse.Substring((intX), 1))
                                    {
                                        case "0":
                                            intInt = intX;
                                            break;
                                        case "1":
                                            intInt = intX;
                                            break;
                                        case "2":
                                            intInt = intX;
                                            break;
                                        case "3":
                                            intInt = intX;
                                            break;
                                        case "4":
                                            intInt = intX;
                                            break;
                                        case "5":
                                            intInt = intX;
                                            break;
                                        case "6":
                                            intInt = intX;
                                            break;
                                        case "7":
                                            intInt = intX;
                                            break;
                                        case "8":
                                            intInt = intX;
                                            break;
                                        case "9":
                                            intInt = intX;
                                            break;
                                    }
                                    if (intInt >= 0)
                                    {
                                        break;
                                    }
                                }
                                // Ort is PLZOrt with the PLZ text removed. Example: "D-12345
                                // Berlin" minus "D-12345" leaves "Berlin".
                                Anschrift.Ort = Anschrift.PLZOrt.Replace(Anschrift.PLZ, "").Trim();

                                // A street line containing "Nr." gives no street and takes Ort
                                // from after the first space; a line with neither "Nr." nor a
                                // digit keeps Strasse empty.
                                if (Anschrift.Adresse.IndexOf("Nr.") >= 0)
                                {
                                    Anschrift.Strasse = "";
                                    Anschrift.Ort = Anschrift.PLZOrt.Trim().Substring(intErstesLeerzeichen1 + 1).Trim();
                                }
                                else if (intInt >= 0)
                                {
                                    Anschrift.Strasse = Anschrift.Adresse.Trim();
                                }
                            }
                            else
                            {
                                Anschrift.Ort = Anschrift.PLZOrt.Replace(Anschrift.PLZ, "").Trim();
                                Anschrift.Strasse = "";
                            }

                        }
                        else
                        {
                            // Without a prefix dash, PLZ is taken with Nummerisolieren and Ort
                            // from after the first space of PLZOrt. With no space,
                            // intErstesLeerzeichen1 is -1 and Substring(0) gives the whole PLZOrt
                            // as Ort.
                            if (intStern == -1)
                            {
                                Anschrift.PLZ = HoleEinWort.Nummerisolieren(Anschrift.PLZOrt.Trim(), "Links", "\t");

                                if (Anschrift.Adresse.Length > 3)
                                {
                                    int intX = 0;
                                    int intInt = -1;
                                    for (intX = 0; intX < Anschrift.Adresse.Trim().Length; intX++)
                                    {
                                        switch (Anschrift.Adresse.Substring((intX), 1))
                                        {
                                            case "0":
                                                intInt = intX;
                                                break;
                                            case "1":
                                                intInt = intX;
                                                break;
                                            case "2":
                                                intInt = intX;
                                                break;
                                            case "3":
                                                intInt = intX;
                                                break;
                                            case "4":
                                                intInt = intX;
                                                break;
                                            case "5":
                                                intInt = intX;
                                                break;
                                            case "6":
                                                intInt = intX;
                                                break;
                                            case "7":
                                                intInt = intX;
                                                break;
                                            case "8":
                                                intInt = intX;
                                                break;
                                            case "9":
                                                intInt = intX;
                                                break;
                                        }
                                        if (intInt >= 0)
                                        {
                                            break;
                                        }
                                    }
                                    // In this branch the street line becomes Strasse whether or
                                    // not it contains a digit, unless it contains "Nr.".
                                    if (Anschrift.Adresse.IndexOf("Nr.") >= 0)
                                    {
                                        Anschrift.Strasse = "";
                                        Anschrift.Ort = Anschrift.PLZOrt.Trim().Substring(intErstesLeerzeichen1 + 1).Trim();
                                    }
                                    else
                                    {
                                        Anschrift.Ort = Anschrift.PLZOrt.Trim().Substring(intErstesLeerzeichen1 + 1).Trim();
                                        if (intInt >= 0)
                                        {
                                            Anschrift.Strasse = Anschrift.Adresse.Trim();
                                        }
                                        else
                                        {
                                            Anschrift.Strasse = Anschrift.Adresse.Trim();
                                        }
                                    }
                                }
                                else
                                {
                                    Anschrift.Strasse = "";
                                    Anschrift.Ort = Anschrift.PLZOrt.Trim().Substring(intErstesLeerzeichen1 + 1).Trim();
                                }
                            }
                            
                        }

                        Anschrift.Betriebsnummer = Datenbanken2.FeldLesenString(dataReader, 13);
                        Anschrift.EMailRechnung = Datenbank.FeldLesenBoolean(dataReader, 14);
                        Anschrift.UIDNummer = Datenbanken2.FeldLesenString(dataReader, 15);
                        Anschrift.Steuernummer = Datenbanken2.FeldLesenString(dataReader, 16);
                        Anschrift.keinMail = Datenbanken1.FeldLesenInt16(dataReader, 11);
                        Anschrift.UmsatzsteuerPauschaliert = Datenbank.FeldLesenBoolean(dataReader, 17);
                        Anschrift.AlternativesRechnungsformular = Datenbank.FeldLesenBoolean(dataReader, 18);
                        Anschrift.UstFreiVerrechnen = Datenbank.FeldLesenBoolean(dataReader, 19);
                        Anschrift.RechnungsName = Datenbanken2.FeldLesenString(dataReader, 20);
                        Anschrift.AlternativesQuittungsformular = Datenbank.FeldLesenBoolean(dataReader, 21);
                        Anschrift.IBAN = Datenbanken2.FeldLesenString(dataReader, 22);
                        Anschrift.BIC = Datenbanken2.FeldLesenString(dataReader, 23);
                    }
                }
            }

            // Setting FamName after the reader loop gives "" rather than null even when no row
            // matched the ID.
            Anschrift.FamName = strFamName;

            // falls es fehlt
            if (Anschrift.PersonenID == 0)
            {
                // An ID with no matching row still comes back with the requested ID.
                Anschrift.PersonenID = lngPersonenID;
            }

            // The country comes from the raw address prefix; the prefixes differ from each other,
            // so at most one of these checks can match, and StartsWith is case-sensitive.
            if (strAdresse.StartsWith("D-"))
            {
                Anschrift.Land = "DEUTSCHLAND";
            }

            if (strAdresse.StartsWith("CZ-"))
            {
                Anschrift.Land = "TSCHECHISCHE REPUBLIK";
            }

            if (strAdresse.StartsWith("SK-"))
            {
                Anschrift.Land = "SLOWAKEI";
            }

            if (strAdresse.StartsWith("H-"))
            {
                Anschrift.Land = "UNGARN";
            }

            if (strAdresse.StartsWith("SLO-"))
            {
                Anschrift.Land = "SLOWENIEN";
            }

            if (strAdresse.StartsWith("I-"))
            {
                Anschrift.Land = "ITALIEN";
            }

            if (strAdresse.StartsWith("CH-"))
            {
                Anschrift.Land = "SCHWEIZ";
            }

            if (strAdresse.StartsWith("FL-"))
            {
                Anschrift.Land = "LIECHTENSTEIN";
            }

            // An address with no listed prefix, such as "A-1010 Wien", leaves Land empty rather
            // than null.
            if (Anschrift.Land == null)
            {
                Anschrift.Land = "";
            }

            return Anschrift;
        }
    }
}
// .END
