/*
 * Handles a double-click on the main tab control by handing every still-untouched field of the
 * selected questionnaire section to ComboboxAufGruenStellen or LabelAufGruenStellen, but only once
 * the visit's master data pass VisiteStammdatenOK. The selected tab's display string is searched
 * for ten section titles in a fixed order, and the first title found picks a branch. Three
 * sections are made of combo boxes that must all have no selection; seven are grids of labels, one
 * per question and animal group, that must all still be LightGray. A zero visit ID sends the user
 * back to tabPage0. Label groups are processed only when their head count from the herd text boxes
 * is above zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.Mail;
using Bullzip.PdfWriter;
using System.Net.NetworkInformation;

namespace BetriebserhebungsprotokollRinder
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Runs on a double-click that the tab control itself receives and always acts on
        /// tabControl1.SelectedTab; the mouse arguments in e are never read, so the click position
        /// plays no part. The body is one if/else ladder over section titles. Each matching rung
        /// uses a two-stage gate: all fields must be untouched, then the visit ID must be nonzero.
        /// Only then is any field handed on, so a partly edited section is refused as a whole. A
        /// tab whose string holds none of the ten titles falls through every rung, and the handler
        /// returns silently.
        /// </summary>
        private void tabControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // TabPage.ToString wraps the tab text as "TabPage: {" + Text + "}", so sReg always
            // begins with a ten-character prefix. A tab titled exactly "Fütterung" gives "TabPage:
            // {Fütterung}", and IndexOf("Fütterung") returns 10. The handler needs a selected tab:
            // with none, SelectedTab is null and this call throws before any section is examined.
            string sReg = tabControl1.SelectedTab.ToString();
            // iReg is shared by all ten rungs. Each IndexOf overwrites it, so its value only
            // matters right after the search that set it.
            int iReg;
            // String.IndexOf(string) compares case-sensitively using the current culture, so the
            // title must appear in the tab text exactly as written here, hyphen and spaces
            // included. It returns -1 when the phrase is absent, which sends control to the next
            // rung.
            iReg = sReg.IndexOf("Arzneimitteldokumentation und -anwendung");
            // The test is > 0, not >= 0. Because of the "TabPage: {" prefix, a real match can
            // never start at index 0, so both forms accept the same tabs. Rungs are tried top to
            // bottom and the first hit wins: a tab whose text contained two of the titles would be
            // handled only by the earlier rung.
            if (iReg > 0)
            {
                // Gate for the first combo-based section: cmb11 through cmb15 must all report
                // SelectedIndex -1, that is, no list item is selected. Text typed into an editable
                // box without choosing an item also leaves the index at -1 and so still counts as
                // untouched. A single box with a choice, say cmb13 at index 2, makes the whole
                // condition false. Control then jumps to the refusal message, and none of the five
                // boxes is processed, not even the empty ones.
                if (cmb11.SelectedIndex == -1 &&
                    cmb12.SelectedIndex == -1 &&
                    cmb13.SelectedIndex == -1 &&
                    cmb14.SelectedIndex == -1 &&
                    cmb15.SelectedIndex == -1)
                {
                    // The master-data check runs only after the fields have passed, so an already
                    // edited section is reported without asking about the visit at all. The
                    // argument false is passed unchanged into VisiteStammdatenOK. In combo
                    // sections the returned ID is only compared with zero and is not forwarded,
                    // because ComboboxAufGruenStellen takes nothing but the control.
                    int iVisiteID = VisiteStammdatenOK(false);
                    // Zero is the only value treated as failure here. Any other return value,
                    // including a negative one, counts as a valid visit and lets the section
                    // proceed.
                    if (iVisiteID == 0)
                    {
                        // The tab is switched to tabPage0 before the message is shown, so the user
                        // already sees that page when the hint about the visit master data
                        // appears. None of the five combos has been changed at this point.
                        tabControl1.SelectedTab = tabPage0;
                        // MeldungAusgeben takes the colour first and the text second. Yellow is
                        // used for both kinds of refusal throughout this handler, so the two cases
                        // differ only in their wording.
                        MeldungAusgeben(Color.Yellow, "Zuerst die Stammdaten der Visite ausfüllen!");
                    }
                    else
                    {
                        // The five combos are handed to ComboboxAufGruenStellen in form order,
                        // without further conditions. Combo sections have no animal-group split
                        // and never read the herd-count text boxes that gate the label sections
                        // further down.
                        ComboboxAufGruenStellen(cmb11);
                        ComboboxAufGruenStellen(cmb12);
                        ComboboxAufGruenStellen(cmb13);
                        ComboboxAufGruenStellen(cmb14);
                        ComboboxAufGruenStellen(cmb15);
                    }
                }
                else
                {
                    // Shown when at least one of cmb11 to cmb15 already has a selection; the text
                    // says that not all fields are unedited. The rule is all-or-nothing: every
                    // selection in the section must be cleared before a double-click will act on
                    // it.
                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                }
            }
            else
            {
                // Reached only when the medication title was absent from the tab string. This is
                // the second rung, the hygiene section, built from combo boxes like the first one
                // but with seven of them.
                iReg = sReg.IndexOf("Hygiene/Biosicherheit");
                if (iReg > 0)
                {
                    // cmb41 through cmb47 must all have SelectedIndex -1. With seven conditions
                    // joined by &&, evaluation stops at the first box that has a selection, and
                    // the remaining boxes are not read.
                    if (cmb41.SelectedIndex == -1 &&
                        cmb42.SelectedIndex == -1 &&
                        cmb43.SelectedIndex == -1 &&
                        cmb44.SelectedIndex == -1 &&
                        cmb45.SelectedIndex == -1 &&
                        cmb46.SelectedIndex == -1 &&
                        cmb47.SelectedIndex == -1)
                    {
                        // This is the same two-stage gate as in the medication section: the visit
                        // master data are checked only once all seven combos have proved
                        // untouched.
                        int iVisiteID = VisiteStammdatenOK(false);
                        if (iVisiteID == 0)
                        {
                            // On a zero visit ID the user is moved to tabPage0, and cmb41 to cmb47
                            // stay exactly as they were.
                            tabControl1.SelectedTab = tabPage0;
                            MeldungAusgeben(Color.Yellow, "Zuerst die Stammdaten der Visite ausfüllen!");
                        }
                        else
                        {
                            // The seven combos go to ComboboxAufGruenStellen one after another
                            // with nothing to undo partial work. If one call threw an exception,
                            // the boxes before it would already be processed and those after it
                            // would not.
                            ComboboxAufGruenStellen(cmb41);
                            ComboboxAufGruenStellen(cmb42);
                            ComboboxAufGruenStellen(cmb43);
                            ComboboxAufGruenStellen(cmb44);
                            ComboboxAufGruenStellen(cmb45);
                            ComboboxAufGruenStellen(cmb46);
                            ComboboxAufGruenStellen(cmb47);
                        }
                    }
                    else
                    {
                        // Refusal path for the hygiene section. One combo with a selection out of
                        // seven is enough to block the whole batch.
                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                    }
                }
                else
                {
                    // Third rung. The "Management Milchkühe" title is searched before "Management
                    // allgemein", which comes several rungs later. The two phrases differ after
                    // their shared first word, so neither search can match the other section's
                    // tab.
                    iReg = sReg.IndexOf("Management Milchkühe");
                    if (iReg > 0)
                    {
                        // Thirteen combos must be unselected: cmb621, cmb6211 to cmb6213, cmb622,
                        // cmb6221 with its k and z variants, and cmb6222 to cmb6226. The check
                        // boxes chk6221ku and chk6221zu are not part of this test, so their state
                        // neither blocks nor enables the batch.
                        if (cmb621.SelectedIndex == -1 &&
                            cmb6211.SelectedIndex == -1 &&
                            cmb6212.SelectedIndex == -1 &&
                            cmb6213.SelectedIndex == -1 &&
                            cmb622.SelectedIndex == -1 &&
                            cmb6221.SelectedIndex == -1 &&
                            cmb6221k.SelectedIndex == -1 &&
                            cmb6221z.SelectedIndex == -1 &
                            cmb6222.SelectedIndex == -1 &&
                            cmb6223.SelectedIndex == -1 &&
                            cmb6224.SelectedIndex == -1 &&
                            cmb6225.SelectedIndex == -1 &&
                            cmb6226.SelectedIndex == -1)
                        {
                            // Master-data check for this section, reached only when all thirteen
                            // boxes have no selection.
                            int iVisiteID = VisiteStammdatenOK(false);
                            if (iVisiteID == 0)
                            {
                                // With a zero ID, neither the thirteen combos nor the two check
                                // boxes are altered; only the tab changes.
                                tabControl1.SelectedTab = tabPage0;
                                MeldungAusgeben(Color.Yellow, "Zuerst die Stammdaten der Visite ausfüllen!");
                            }
                            else
                            {
                                // The combos are handed on in the same order as in the gate above,
                                // with two check-box assignments interleaved after cmb6221.
                                ComboboxAufGruenStellen(cmb621);
                                ComboboxAufGruenStellen(cmb6211);
                                ComboboxAufGruenStellen(cmb6212);
                                ComboboxAufGruenStellen(cmb6213);
                                ComboboxAufGruenStellen(cmb622);
                                ComboboxAufGruenStellen(cmb6221);
                                // chk6221ku is ticked immediately before cmb6221k is passed on.
                                // Setting Checked to true raises the box's CheckedChanged event
                                // only if the box was unticked; if it was already ticked, nothing
                                // fires. Any handler wired to that event therefore runs before the
                                // paired combo is processed.
                                chk6221ku.Checked = true;
                                ComboboxAufGruenStellen(cmb6221k);
                                // Same pairing for the z variant: chk6221zu is ticked first, then
                                // cmb6221z goes to ComboboxAufGruenStellen.
                                chk6221zu.Checked = true;
                                ComboboxAufGruenStellen(cmb6221z);
                                ComboboxAufGruenStellen(cmb6222);
                                ComboboxAufGruenStellen(cmb6223);
                                ComboboxAufGruenStellen(cmb6224);
                                ComboboxAufGruenStellen(cmb6225);
                                ComboboxAufGruenStellen(cmb6226);
                            }
                        }
                        else
                        {
                            // Refusal path for this section. The two check boxes keep whatever
                            // state they had.
                            MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                        }
                    }
                    else
                    {
                        // Fourth rung and the first label-based section. Here each field is a
                        // Label, and the gate reads its BackColor. The grid has four questions, 21
                        // to 24. Each question has one label per group, with the suffixes Ka, Klb,
                        // Kü and Ma, sixteen labels in all.
                        iReg = sReg.IndexOf("Tierschutz");
                        if (iReg > 0)
                        {
                            // "Untouched" means BackColor equals Color.LightGray. Color equality
                            // compares more than the ARGB channels: the named LightGray and a
                            // Color.FromArgb with the same red, green and blue values are not
                            // equal. A label therefore counts as untouched only when it carries
                            // the named colour.
                            if (lbl21Ka.BackColor != Color.LightGray)
                            {
                                // The else-if chain stops at the first label that is not
                                // LightGray. Only one message appears, however many labels differ.
                                // The order is question by question, and within each question Ka,
                                // Klb, Kü, Ma.
                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                            }
                            else if (lbl21Klb.BackColor != Color.LightGray)
                            {
                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                            }
                            else if (lbl21Kü.BackColor != Color.LightGray)
                            {
                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                            }
                            else if (lbl21Ma.BackColor != Color.LightGray)
                            {
                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                            }
                            else if (lbl22Ka.BackColor != Color.LightGray)
                            {
                                // Question 22 starts here. Its four labels are tested exactly like
                                // those of question 21, and any one of them being off ends the
                                // chain.
                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                            }
                            else if (lbl22Klb.BackColor != Color.LightGray)
                            {
                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                            }
                            else if (lbl22Kü.BackColor != Color.LightGray)
                            {
                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                            }
                            else if (lbl22Ma.BackColor != Color.LightGray)
                            {
                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                            }
                            else if (lbl23Ka.BackColor != Color.LightGray)
                            {
                                // Question 23's labels. Labels of every group are tested,
                                // including a group whose head count is zero and which would not
                                // be processed below.
                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                            }
                            else if (lbl23Klb.BackColor != Color.LightGray)
                            {
                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                            }
                            else if (lbl23Kü.BackColor != Color.LightGray)
                            {
                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                            }
                            else if (lbl23Ma.BackColor != Color.LightGray)
                            {
                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                            }
                            else if (lbl24Ka.BackColor != Color.LightGray)
                            {
                                // Question 24, the last row of this section's grid.
                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                            }
                            else if (lbl24Klb.BackColor != Color.LightGray)
                            {
                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                            }
                            else if (lbl24Kü.BackColor != Color.LightGray)
                            {
                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                            }
                            else if (lbl24Ma.BackColor != Color.LightGray)
                            {
                                // lbl24Ma is the sixteenth and final label tested. Only when it
                                // too is LightGray does control reach the visit check below.
                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                            }
                            else
                            {
                                // In label sections the visit ID returned here is forwarded to
                                // every LabelAufGruenStellen call, not just tested against zero as
                                // in the combo sections.
                                int iVisiteID = VisiteStammdatenOK(false);
                                if (iVisiteID == 0)
                                {
                                    // Zero ID: the user is sent to tabPage0, and all sixteen
                                    // labels remain LightGray.
                                    tabControl1.SelectedTab = tabPage0;
                                    MeldungAusgeben(Color.Yellow, "Zuerst die Stammdaten der Visite ausfüllen!");
                                }
                                else
                                {
                                    // The calf-group count is read from txtKaelber through
                                    // TextInLongZahl.TextInLong. Only a result above zero lets the
                                    // four Ka labels be handed on. Zero or a negative result skips
                                    // them without any message. Each of the other groups is still
                                    // evaluated on its own.
                                    int iAnzTiere = TextInLongZahl.TextInLong(txtKaelber.Text);
                                    if(iAnzTiere > 0)
                                    {
                                        // Each call receives the visit ID, the label and a key
                                        // that equals the label's field name without the lbl
                                        // prefix, here "21Ka". The key and the label must stay
                                        // paired. A mismatch would give LabelAufGruenStellen a key
                                        // that does not belong to that control.
                                        LabelAufGruenStellen(iVisiteID, lbl21Ka, "21Ka");
                                        LabelAufGruenStellen(iVisiteID, lbl22Ka, "22Ka");
                                        LabelAufGruenStellen(iVisiteID, lbl23Ka, "23Ka");
                                        LabelAufGruenStellen(iVisiteID, lbl24Ka, "24Ka");
                                    }
                                    // iAnzTiere is reused for the Klb group. The calf value is
                                    // overwritten, so each group's decision rests only on its own
                                    // text box.
                                    iAnzTiere = TextInLongZahl.TextInLong(txtKalbinnen.Text);
                                    if (iAnzTiere > 0)
                                    {
                                        LabelAufGruenStellen(iVisiteID, lbl21Klb, "21Klb");
                                        LabelAufGruenStellen(iVisiteID, lbl22Klb, "22Klb");
                                        LabelAufGruenStellen(iVisiteID, lbl23Klb, "23Klb");
                                        LabelAufGruenStellen(iVisiteID, lbl24Klb, "24Klb");
                                    }
                                    // The Kü labels are gated by the sum of txtKuehe and
                                    // txtMutterkuehe, so either box alone can enable them. With 0
                                    // in one box and 12 in the other, the sum is 12 and all four
                                    // Kü labels are processed; they are skipped only when the sum
                                    // is not above zero.
                                    iAnzTiere = TextInLongZahl.TextInLong(txtKuehe.Text) + TextInLongZahl.TextInLong(txtMutterkuehe.Text);
                                    if (iAnzTiere > 0)
                                    {
                                        LabelAufGruenStellen(iVisiteID, lbl21Kü, "21Kü");
                                        LabelAufGruenStellen(iVisiteID, lbl22Kü, "22Kü");
                                        LabelAufGruenStellen(iVisiteID, lbl23Kü, "23Kü");
                                        LabelAufGruenStellen(iVisiteID, lbl24Kü, "24Kü");
                                    }
                                    // Ma group, from txtMasttiere. If all four counts are zero,
                                    // the branch ends having changed nothing and shown no message,
                                    // even though the visit check passed.
                                    iAnzTiere = TextInLongZahl.TextInLong(txtMasttiere.Text);
                                    if (iAnzTiere > 0)
                                    {
                                        LabelAufGruenStellen(iVisiteID, lbl21Ma, "21Ma");
                                        LabelAufGruenStellen(iVisiteID, lbl22Ma, "22Ma");
                                        LabelAufGruenStellen(iVisiteID, lbl23Ma, "23Ma");
                                        LabelAufGruenStellen(iVisiteID, lbl24Ma, "24Ma");
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Fifth rung: the Tiergesundheitsstatus section. It holds the largest
                            // label grid, thirteen questions by four groups, fifty-two labels. Its
                            // title is checked after "Tierschutz"; the two share only their first
                            // three letters, so neither phrase matches the other's tab.
                            iReg = sReg.IndexOf("Tiergesundheitsstatus");
                            if (iReg > 0)
                            {
                                // First of fifty-two LightGray tests. Question numbers run 31 to
                                // 39 and then continue as 310 to 313, so "310Ka" follows "39Ka" in
                                // form order.
                                if (lbl31Ka.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl31Klb.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl31Kü.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl31Ma.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl32Ka.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl32Klb.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl32Kü.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl32Ma.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl33Ka.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl33Klb.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl33Kü.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl33Ma.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl34Ka.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl34Klb.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl34Kü.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl34Ma.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl35Ka.BackColor != Color.LightGray)
                                {
                                    // Question 35. The chain still stops at the first label that
                                    // is not LightGray, so the message says nothing about which
                                    // label triggered it.
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl35Klb.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl35Kü.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl35Ma.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl36Ka.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl36Klb.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl36Kü.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl36Ma.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl37Ka.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl37Klb.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl37Kü.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl37Ma.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl38Ka.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl38Klb.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl38Kü.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl38Ma.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl39Ka.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl39Klb.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl39Kü.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl39Ma.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl310Ka.BackColor != Color.LightGray)
                                {
                                    // Question 310 begins here, the first of the four-digit rows.
                                    // Its labels and keys use the digits "310" in full.
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl310Klb.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl310Kü.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl310Ma.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl311Ka.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl311Klb.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl311Kü.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl311Ma.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl312Ka.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl312Klb.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl312Kü.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl312Ma.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl313Ka.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl313Klb.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl313Kü.BackColor != Color.LightGray)
                                {
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else if (lbl313Ma.BackColor != Color.LightGray)
                                {
                                    // lbl313Ma is the fifty-second and last label tested. If it is
                                    // LightGray too, the whole grid counts as untouched.
                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                }
                                else
                                {
                                    // The visit check runs only after all fifty-two labels have
                                    // passed. A refused section therefore never triggers this
                                    // call.
                                    int iVisiteID = VisiteStammdatenOK(false);
                                    if (iVisiteID == 0)
                                    {
                                        tabControl1.SelectedTab = tabPage0;
                                        MeldungAusgeben(Color.Yellow, "Zuerst die Stammdaten der Visite ausfüllen!");
                                    }
                                    else
                                    {
                                        // Calf count for this section. The same text boxes as in
                                        // the Tierschutz branch are read again here, not cached,
                                        // so the current box contents always decide.
                                        int iAnzTiere = TextInLongZahl.TextInLong(txtKaelber.Text);
                                        if (iAnzTiere > 0)
                                        {
                                            // Thirteen calls for the Ka group, one per question 31
                                            // to 313. The keys again mirror the label names, for
                                            // example lbl310Ka with "310Ka".
                                            LabelAufGruenStellen(iVisiteID, lbl31Ka, "31Ka");
                                            LabelAufGruenStellen(iVisiteID, lbl32Ka, "32Ka");
                                            LabelAufGruenStellen(iVisiteID, lbl33Ka, "33Ka");
                                            LabelAufGruenStellen(iVisiteID, lbl34Ka, "34Ka");
                                            LabelAufGruenStellen(iVisiteID, lbl35Ka, "35Ka");
                                            LabelAufGruenStellen(iVisiteID, lbl36Ka, "36Ka");
                                            LabelAufGruenStellen(iVisiteID, lbl37Ka, "37Ka");
                                            LabelAufGruenStellen(iVisiteID, lbl38Ka, "38Ka");
                                            LabelAufGruenStellen(iVisiteID, lbl39Ka, "39Ka");
                                            LabelAufGruenStellen(iVisiteID, lbl310Ka, "310Ka");
                                            LabelAufGruenStellen(iVisiteID, lbl311Ka, "311Ka");
                                            LabelAufGruenStellen(iVisiteID, lbl312Ka, "312Ka");
                                            LabelAufGruenStellen(iVisiteID, lbl313Ka, "313Ka");
                                        }
                                        // Klb group for questions 31 to 313, gated by its own
                                        // count only.
                                        iAnzTiere = TextInLongZahl.TextInLong(txtKalbinnen.Text);
                                        if (iAnzTiere > 0)
                                        {
                                            LabelAufGruenStellen(iVisiteID, lbl31Klb, "31Klb");
                                            LabelAufGruenStellen(iVisiteID, lbl32Klb, "32Klb");
                                            LabelAufGruenStellen(iVisiteID, lbl33Klb, "33Klb");
                                            LabelAufGruenStellen(iVisiteID, lbl34Klb, "34Klb");
                                            LabelAufGruenStellen(iVisiteID, lbl35Klb, "35Klb");
                                            LabelAufGruenStellen(iVisiteID, lbl36Klb, "36Klb");
                                            LabelAufGruenStellen(iVisiteID, lbl37Klb, "37Klb");
                                            LabelAufGruenStellen(iVisiteID, lbl38Klb, "38Klb");
                                            LabelAufGruenStellen(iVisiteID, lbl39Klb, "39Klb");
                                            LabelAufGruenStellen(iVisiteID, lbl310Klb, "310Klb");
                                            LabelAufGruenStellen(iVisiteID, lbl311Klb, "311Klb");
                                            LabelAufGruenStellen(iVisiteID, lbl312Klb, "312Klb");
                                            LabelAufGruenStellen(iVisiteID, lbl313Klb, "313Klb");
                                        }
                                        // Kü group: the same two-box sum as before. For example, 5
                                        // cows and 0 Mutterkühe give 5, which enables all thirteen
                                        // Kü labels.
                                        iAnzTiere = TextInLongZahl.TextInLong(txtKuehe.Text) + TextInLongZahl.TextInLong(txtMutterkuehe.Text);
                                        if (iAnzTiere > 0)
                                        {
                                            LabelAufGruenStellen(iVisiteID, lbl31Kü, "31Kü");
                                            LabelAufGruenStellen(iVisiteID, lbl32Kü, "32Kü");
                                            LabelAufGruenStellen(iVisiteID, lbl33Kü, "33Kü");
                                            LabelAufGruenStellen(iVisiteID, lbl34Kü, "34Kü");
                                            LabelAufGruenStellen(iVisiteID, lbl35Kü, "35Kü");
                                            LabelAufGruenStellen(iVisiteID, lbl36Kü, "36Kü");
                                            LabelAufGruenStellen(iVisiteID, lbl37Kü, "37Kü");
                                            LabelAufGruenStellen(iVisiteID, lbl38Kü, "38Kü");
                                            LabelAufGruenStellen(iVisiteID, lbl39Kü, "39Kü");
                                            LabelAufGruenStellen(iVisiteID, lbl310Kü, "310Kü");
                                            LabelAufGruenStellen(iVisiteID, lbl311Kü, "311Kü");
                                            LabelAufGruenStellen(iVisiteID, lbl312Kü, "312Kü");
                                            LabelAufGruenStellen(iVisiteID, lbl313Kü, "313Kü");
                                        }
                                        // Ma group. With only txtMasttiere above zero, just these
                                        // thirteen labels are processed and the other thirty-nine
                                        // stay LightGray.
                                        iAnzTiere = TextInLongZahl.TextInLong(txtMasttiere.Text);
                                        if (iAnzTiere > 0)
                                        {
                                            LabelAufGruenStellen(iVisiteID, lbl31Ma, "31Ma");
                                            LabelAufGruenStellen(iVisiteID, lbl32Ma, "32Ma");
                                            LabelAufGruenStellen(iVisiteID, lbl33Ma, "33Ma");
                                            LabelAufGruenStellen(iVisiteID, lbl34Ma, "34Ma");
                                            LabelAufGruenStellen(iVisiteID, lbl35Ma, "35Ma");
                                            LabelAufGruenStellen(iVisiteID, lbl36Ma, "36Ma");
                                            LabelAufGruenStellen(iVisiteID, lbl37Ma, "37Ma");
                                            LabelAufGruenStellen(iVisiteID, lbl38Ma, "38Ma");
                                            LabelAufGruenStellen(iVisiteID, lbl39Ma, "39Ma");
                                            LabelAufGruenStellen(iVisiteID, lbl310Ma, "310Ma");
                                            LabelAufGruenStellen(iVisiteID, lbl311Ma, "311Ma");
                                            LabelAufGruenStellen(iVisiteID, lbl312Ma, "312Ma");
                                            LabelAufGruenStellen(iVisiteID, lbl313Ma, "313Ma");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Sixth rung, the Fütterung section: six questions, 51 to 56, each
                                // with four group labels, twenty-four in all.
                                iReg = sReg.IndexOf("Fütterung");
                                if (iReg > 0)
                                {
                                    // Untouched check over the twenty-four labels, in
                                    // question-then-group order as in the sections above.
                                    if (lbl51Ka.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl51Klb.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl51Kü.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl51Ma.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl52Ka.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl52Klb.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl52Kü.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl52Ma.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl53Ka.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl53Klb.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl53Kü.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl53Ma.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl54Ka.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl54Klb.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl54Kü.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl54Ma.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl55Ka.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl55Klb.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl55Kü.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl55Ma.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl56Ka.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl56Klb.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl56Kü.BackColor != Color.LightGray)
                                    {
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else if (lbl56Ma.BackColor != Color.LightGray)
                                    {
                                        // lbl56Ma is the last of the twenty-four labels. Passing
                                        // it means the whole Fütterung grid is LightGray.
                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                    }
                                    else
                                    {
                                        // Master-data check for Fütterung, reached only with an
                                        // untouched grid.
                                        int iVisiteID = VisiteStammdatenOK(false);
                                        if (iVisiteID == 0)
                                        {
                                            tabControl1.SelectedTab = tabPage0;
                                            MeldungAusgeben(Color.Yellow, "Zuerst die Stammdaten der Visite ausfüllen!");
                                        }
                                        else
                                        {
                                            // Ka gate for questions 51 to 56. A count that is not
                                            // above zero skips these six labels without notice.
                                            int iAnzTiere = TextInLongZahl.TextInLong(txtKaelber.Text);
                                            if (iAnzTiere > 0)
                                            {
                                                // Keys "51Ka" to "56Ka" pair with lbl51Ka to lbl56Ka
                                                // in the same order.
                                                LabelAufGruenStellen(iVisiteID, lbl51Ka, "51Ka");
                                                LabelAufGruenStellen(iVisiteID, lbl52Ka, "52Ka");
                                                LabelAufGruenStellen(iVisiteID, lbl53Ka, "53Ka");
                                                LabelAufGruenStellen(iVisiteID, lbl54Ka, "54Ka");
                                                LabelAufGruenStellen(iVisiteID, lbl55Ka, "55Ka");
                                                LabelAufGruenStellen(iVisiteID, lbl56Ka, "56Ka");
                                            }
                                            // Klb gate for the six Fütterung questions.
                                            iAnzTiere = TextInLongZahl.TextInLong(txtKalbinnen.Text);
                                            if (iAnzTiere > 0)
                                            {
                                                LabelAufGruenStellen(iVisiteID, lbl51Klb, "51Klb");
                                                LabelAufGruenStellen(iVisiteID, lbl52Klb, "52Klb");
                                                LabelAufGruenStellen(iVisiteID, lbl53Klb, "53Klb");
                                                LabelAufGruenStellen(iVisiteID, lbl54Klb, "54Klb");
                                                LabelAufGruenStellen(iVisiteID, lbl55Klb, "55Klb");
                                                LabelAufGruenStellen(iVisiteID, lbl56Klb, "56Klb");
                                            }
                                            // Kü gate, again the sum of both cow boxes. With 0 and
                                            // 0, the six Kü labels are left alone.
                                            iAnzTiere = TextInLongZahl.TextInLong(txtKuehe.Text) + TextInLongZahl.TextInLong(txtMutterkuehe.Text);
                                            if (iAnzTiere > 0)
                                            {
                                                LabelAufGruenStellen(iVisiteID, lbl51Kü, "51Kü");
                                                LabelAufGruenStellen(iVisiteID, lbl52Kü, "52Kü");
                                                LabelAufGruenStellen(iVisiteID, lbl53Kü, "53Kü");
                                                LabelAufGruenStellen(iVisiteID, lbl54Kü, "54Kü");
                                                LabelAufGruenStellen(iVisiteID, lbl55Kü, "55Kü");
                                                LabelAufGruenStellen(iVisiteID, lbl56Kü, "56Kü");
                                            }
                                            // Ma gate. This is the last group; the branch then
                                            // ends without any confirmation message.
                                            iAnzTiere = TextInLongZahl.TextInLong(txtMasttiere.Text);
                                            if (iAnzTiere > 0)
                                            {
                                                LabelAufGruenStellen(iVisiteID, lbl51Ma, "51Ma");
                                                LabelAufGruenStellen(iVisiteID, lbl52Ma, "52Ma");
                                                LabelAufGruenStellen(iVisiteID, lbl53Ma, "53Ma");
                                                LabelAufGruenStellen(iVisiteID, lbl54Ma, "54Ma");
                                                LabelAufGruenStellen(iVisiteID, lbl55Ma, "55Ma");
                                                LabelAufGruenStellen(iVisiteID, lbl56Ma, "56Ma");
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Seventh rung, the "Management allgemein" section. Its
                                    // questions use three-digit numbers 611 to 615, giving twenty
                                    // labels.
                                    iReg = sReg.IndexOf("Management allgemein");
                                    if (iReg > 0)
                                    {
                                        // Twenty LightGray tests begin here. The three-digit
                                        // numbering carries through into both the label names and
                                        // the keys, for example lbl611Ka.
                                        if (lbl611Ka.BackColor != Color.LightGray)
                                        {
                                            MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                        }
                                        else if (lbl611Klb.BackColor != Color.LightGray)
                                        {
                                            MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                        }
                                        else if (lbl611Kü.BackColor != Color.LightGray)
                                        {
                                            MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                        }
                                        else if (lbl611Ma.BackColor != Color.LightGray)
                                        {
                                            MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                        }
                                        else if (lbl612Ka.BackColor != Color.LightGray)
                                        {
                                            MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                        }
                                        else if (lbl612Klb.BackColor != Color.LightGray)
                                        {
                                            MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                        }
                                        else if (lbl612Kü.BackColor != Color.LightGray)
                                        {
                                            MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                        }
                                        else if (lbl612Ma.BackColor != Color.LightGray)
                                        {
                                            MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                        }
                                        else if (lbl613Ka.BackColor != Color.LightGray)
                                        {
                                            MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                        }
                                        else if (lbl613Klb.BackColor != Color.LightGray)
                                        {
                                            MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                        }
                                        else if (lbl613Kü.BackColor != Color.LightGray)
                                        {
                                            MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                        }
                                        else if (lbl613Ma.BackColor != Color.LightGray)
                                        {
                                            MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                        }
                                        else if (lbl614Ka.BackColor != Color.LightGray)
                                        {
                                            MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                        }
                                        else if (lbl614Klb.BackColor != Color.LightGray)
                                        {
                                            MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                        }
                                        else if (lbl614Kü.BackColor != Color.LightGray)
                                        {
                                            MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                        }
                                        else if (lbl614Ma.BackColor != Color.LightGray)
                                        {
                                            MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                        }
                                        else if (lbl615Ka.BackColor != Color.LightGray)
                                        {
                                            MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                        }
                                        else if (lbl615Klb.BackColor != Color.LightGray)
                                        {
                                            MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                        }
                                        else if (lbl615Kü.BackColor != Color.LightGray)
                                        {
                                            MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                        }
                                        else if (lbl615Ma.BackColor != Color.LightGray)
                                        {
                                            // lbl615Ma closes the chain. Reaching the else below
                                            // needs all twenty labels to be LightGray.
                                            MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                        }
                                        else
                                        {
                                            // Master-data check for "Management allgemein", run
                                            // only once the grid has proved untouched.
                                            int iVisiteID = VisiteStammdatenOK(false);
                                            if (iVisiteID == 0)
                                            {
                                                tabControl1.SelectedTab = tabPage0;
                                                MeldungAusgeben(Color.Yellow, "Zuerst die Stammdaten der Visite ausfüllen!");
                                            }
                                            else
                                            {
                                                // Ka gate for questions 611 to 615.
                                                int iAnzTiere = TextInLongZahl.TextInLong(txtKaelber.Text);
                                                if (iAnzTiere > 0)
                                                {
                                                    // Five calls per group in this section, keys "611Ka"
                                                    // to "615Ka".
                                                    LabelAufGruenStellen(iVisiteID, lbl611Ka, "611Ka");
                                                    LabelAufGruenStellen(iVisiteID, lbl612Ka, "612Ka");
                                                    LabelAufGruenStellen(iVisiteID, lbl613Ka, "613Ka");
                                                    LabelAufGruenStellen(iVisiteID, lbl614Ka, "614Ka");
                                                    LabelAufGruenStellen(iVisiteID, lbl615Ka, "615Ka");
                                                }
                                                iAnzTiere = TextInLongZahl.TextInLong(txtKalbinnen.Text);
                                                if (iAnzTiere > 0)
                                                {
                                                    LabelAufGruenStellen(iVisiteID, lbl611Klb, "611Klb");
                                                    LabelAufGruenStellen(iVisiteID, lbl612Klb, "612Klb");
                                                    LabelAufGruenStellen(iVisiteID, lbl613Klb, "613Klb");
                                                    LabelAufGruenStellen(iVisiteID, lbl614Klb, "614Klb");
                                                    LabelAufGruenStellen(iVisiteID, lbl615Klb, "615Klb");
                                                }
                                                // Kü gate from the combined cow counts. The
                                                // statement ends with a second, empty semicolon that
                                                // adds no behaviour.
                                                iAnzTiere = TextInLongZahl.TextInLong(txtKuehe.Text) + TextInLongZahl.TextInLong(txtMutterkuehe.Text); ;
                                                if (iAnzTiere > 0)
                                                {
                                                    LabelAufGruenStellen(iVisiteID, lbl611Kü, "611Kü");
                                                    LabelAufGruenStellen(iVisiteID, lbl612Kü, "612Kü");
                                                    LabelAufGruenStellen(iVisiteID, lbl613Kü, "613Kü");
                                                    LabelAufGruenStellen(iVisiteID, lbl614Kü, "614Kü");
                                                    LabelAufGruenStellen(iVisiteID, lbl615Kü, "615Kü");
                                                }
                                                // Ma gate, closing the "Management allgemein"
                                                // branch.
                                                iAnzTiere = TextInLongZahl.TextInLong(txtMasttiere.Text);
                                                if (iAnzTiere > 0)
                                                {
                                                    LabelAufGruenStellen(iVisiteID, lbl611Ma, "611Ma");
                                                    LabelAufGruenStellen(iVisiteID, lbl612Ma, "612Ma");
                                                    LabelAufGruenStellen(iVisiteID, lbl613Ma, "613Ma");
                                                    LabelAufGruenStellen(iVisiteID, lbl614Ma, "614Ma");
                                                    LabelAufGruenStellen(iVisiteID, lbl615Ma, "615Ma");
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Eighth rung, the Haltung section: questions 71 to 77,
                                        // twenty-eight labels. "Haltung" is a short word, and
                                        // IndexOf matches it anywhere in the tab string. Any tab
                                        // not claimed by an earlier rung whose text merely
                                        // contains the word lands here.
                                        iReg = sReg.IndexOf("Haltung");
                                        if (iReg > 0)
                                        {
                                            // Twenty-eight LightGray tests, stopping at the first
                                            // label that differs.
                                            if (lbl71Ka.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl71Klb.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl71Kü.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl71Ma.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl72Ka.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl72Klb.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl72Kü.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl72Ma.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl73Ka.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl73Klb.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl73Kü.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl73Ma.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl74Ka.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl74Klb.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl74Kü.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl74Ma.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl75Ka.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl75Klb.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl75Kü.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl75Ma.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl76Ka.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl76Klb.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl76Kü.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl76Ma.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl77Ka.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl77Klb.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl77Kü.BackColor != Color.LightGray)
                                            {
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else if (lbl77Ma.BackColor != Color.LightGray)
                                            {
                                                // lbl77Ma is the last Haltung label tested.
                                                MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                            }
                                            else
                                            {
                                                // Master-data check for Haltung after an untouched
                                                // grid.
                                                int iVisiteID = VisiteStammdatenOK(false);
                                                if (iVisiteID == 0)
                                                {
                                                    tabControl1.SelectedTab = tabPage0;
                                                    MeldungAusgeben(Color.Yellow, "Zuerst die Stammdaten der Visite ausfüllen!");
                                                }
                                                else
                                                {
                                                    // Ka gate for questions 71 to 77.
                                                    int iAnzTiere = TextInLongZahl.TextInLong(txtKaelber.Text);
                                                    if (iAnzTiere > 0)
                                                    {
                                                        // Seven calls per group in this section, keys "71Ka"
                                                        // to "77Ka".
                                                        LabelAufGruenStellen(iVisiteID, lbl71Ka, "71Ka");
                                                        LabelAufGruenStellen(iVisiteID, lbl72Ka, "72Ka");
                                                        LabelAufGruenStellen(iVisiteID, lbl73Ka, "73Ka");
                                                        LabelAufGruenStellen(iVisiteID, lbl74Ka, "74Ka");
                                                        LabelAufGruenStellen(iVisiteID, lbl75Ka, "75Ka");
                                                        LabelAufGruenStellen(iVisiteID, lbl76Ka, "76Ka");
                                                        LabelAufGruenStellen(iVisiteID, lbl77Ka, "77Ka");
                                                    }
                                                    // Klb gate for Haltung.
                                                    iAnzTiere = TextInLongZahl.TextInLong(txtKalbinnen.Text);
                                                    if (iAnzTiere > 0)
                                                    {
                                                        LabelAufGruenStellen(iVisiteID, lbl71Klb, "71Klb");
                                                        LabelAufGruenStellen(iVisiteID, lbl72Klb, "72Klb");
                                                        LabelAufGruenStellen(iVisiteID, lbl73Klb, "73Klb");
                                                        LabelAufGruenStellen(iVisiteID, lbl74Klb, "74Klb");
                                                        LabelAufGruenStellen(iVisiteID, lbl75Klb, "75Klb");
                                                        LabelAufGruenStellen(iVisiteID, lbl76Klb, "76Klb");
                                                        LabelAufGruenStellen(iVisiteID, lbl77Klb, "77Klb");
                                                    }
                                                    // Kü gate. The sum means a herd with only Mutterkühe
                                                    // still gets all seven Kü labels processed.
                                                    iAnzTiere = TextInLongZahl.TextInLong(txtKuehe.Text) + TextInLongZahl.TextInLong(txtMutterkuehe.Text);
                                                    if (iAnzTiere > 0)
                                                    {
                                                        LabelAufGruenStellen(iVisiteID, lbl71Kü, "71Kü");
                                                        LabelAufGruenStellen(iVisiteID, lbl72Kü, "72Kü");
                                                        LabelAufGruenStellen(iVisiteID, lbl73Kü, "73Kü");
                                                        LabelAufGruenStellen(iVisiteID, lbl74Kü, "74Kü");
                                                        LabelAufGruenStellen(iVisiteID, lbl75Kü, "75Kü");
                                                        LabelAufGruenStellen(iVisiteID, lbl76Kü, "76Kü");
                                                        LabelAufGruenStellen(iVisiteID, lbl77Kü, "77Kü");
                                                    }
                                                    // Ma gate, the last step of the Haltung branch.
                                                    iAnzTiere = TextInLongZahl.TextInLong(txtMasttiere.Text);
                                                    if (iAnzTiere > 0)
                                                    {
                                                        LabelAufGruenStellen(iVisiteID, lbl71Ma, "71Ma");
                                                        LabelAufGruenStellen(iVisiteID, lbl72Ma, "72Ma");
                                                        LabelAufGruenStellen(iVisiteID, lbl73Ma, "73Ma");
                                                        LabelAufGruenStellen(iVisiteID, lbl74Ma, "74Ma");
                                                        LabelAufGruenStellen(iVisiteID, lbl75Ma, "75Ma");
                                                        LabelAufGruenStellen(iVisiteID, lbl76Ma, "76Ma");
                                                        LabelAufGruenStellen(iVisiteID, lbl77Ma, "77Ma");
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Ninth rung, the Stallklima section: questions 81 to
                                            // 84, sixteen labels, the same size as the Tierschutz
                                            // grid.
                                            iReg = sReg.IndexOf("Stallklima");
                                            if (iReg > 0)
                                            {
                                                // Sixteen LightGray tests for Stallklima.
                                                if (lbl81Ka.BackColor != Color.LightGray)
                                                {
                                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                }
                                                else if (lbl81Klb.BackColor != Color.LightGray)
                                                {
                                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                }
                                                else if (lbl81Kü.BackColor != Color.LightGray)
                                                {
                                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                }
                                                else if (lbl81Ma.BackColor != Color.LightGray)
                                                {
                                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                }
                                                else if (lbl82Ka.BackColor != Color.LightGray)
                                                {
                                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                }
                                                else if (lbl82Klb.BackColor != Color.LightGray)
                                                {
                                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                }
                                                else if (lbl82Kü.BackColor != Color.LightGray)
                                                {
                                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                }
                                                else if (lbl82Ma.BackColor != Color.LightGray)
                                                {
                                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                }
                                                else if (lbl83Ka.BackColor != Color.LightGray)
                                                {
                                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                }
                                                else if (lbl83Klb.BackColor != Color.LightGray)
                                                {
                                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                }
                                                else if (lbl83Kü.BackColor != Color.LightGray)
                                                {
                                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                }
                                                else if (lbl83Ma.BackColor != Color.LightGray)
                                                {
                                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                }
                                                else if (lbl84Ka.BackColor != Color.LightGray)
                                                {
                                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                }
                                                else if (lbl84Klb.BackColor != Color.LightGray)
                                                {
                                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                }
                                                else if (lbl84Kü.BackColor != Color.LightGray)
                                                {
                                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                }
                                                else if (lbl84Ma.BackColor != Color.LightGray)
                                                {
                                                    // lbl84Ma is the last label of this grid.
                                                    MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                }
                                                else
                                                {
                                                    // Master-data check for Stallklima.
                                                    int iVisiteID = VisiteStammdatenOK(false);
                                                    if (iVisiteID == 0)
                                                    {
                                                        tabControl1.SelectedTab = tabPage0;
                                                        MeldungAusgeben(Color.Yellow, "Zuerst die Stammdaten der Visite ausfüllen!");
                                                    }
                                                    else
                                                    {
                                                        // Ka gate for questions 81 to 84.
                                                        int iAnzTiere = TextInLongZahl.TextInLong(txtKaelber.Text);
                                                        if (iAnzTiere > 0)
                                                        {
                                                            LabelAufGruenStellen(iVisiteID, lbl81Ka, "81Ka");
                                                            LabelAufGruenStellen(iVisiteID, lbl82Ka, "82Ka");
                                                            LabelAufGruenStellen(iVisiteID, lbl83Ka, "83Ka");
                                                            LabelAufGruenStellen(iVisiteID, lbl84Ka, "84Ka");
                                                        }
                                                        iAnzTiere = TextInLongZahl.TextInLong(txtKalbinnen.Text);
                                                        if (iAnzTiere > 0)
                                                        {
                                                            LabelAufGruenStellen(iVisiteID, lbl81Klb, "81Klb");
                                                            LabelAufGruenStellen(iVisiteID, lbl82Klb, "82Klb");
                                                            LabelAufGruenStellen(iVisiteID, lbl83Klb, "83Klb");
                                                            LabelAufGruenStellen(iVisiteID, lbl84Klb, "84Klb");
                                                        }
                                                        // Kü gate from the combined cow counts for
                                                        // Stallklima.
                                                        iAnzTiere = TextInLongZahl.TextInLong(txtKuehe.Text) + TextInLongZahl.TextInLong(txtMutterkuehe.Text);
                                                        if (iAnzTiere > 0)
                                                        {
                                                            LabelAufGruenStellen(iVisiteID, lbl81Kü, "81Kü");
                                                            LabelAufGruenStellen(iVisiteID, lbl82Kü, "82Kü");
                                                            LabelAufGruenStellen(iVisiteID, lbl83Kü, "83Kü");
                                                            LabelAufGruenStellen(iVisiteID, lbl84Kü, "84Kü");
                                                        }
                                                        // Ma gate, closing the Stallklima branch.
                                                        iAnzTiere = TextInLongZahl.TextInLong(txtMasttiere.Text);
                                                        if (iAnzTiere > 0)
                                                        {
                                                            LabelAufGruenStellen(iVisiteID, lbl81Ma, "81Ma");
                                                            LabelAufGruenStellen(iVisiteID, lbl82Ma, "82Ma");
                                                            LabelAufGruenStellen(iVisiteID, lbl83Ma, "83Ma");
                                                            LabelAufGruenStellen(iVisiteID, lbl84Ma, "84Ma");
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Tenth and last rung, the Gesundheitsprogramme
                                                // section. Questions 91 to 93 have one label per
                                                // group, while question 94 is split into six
                                                // sub-rows with the infixes Ro, Co, Ec, Br, Pa and
                                                // An. That gives 3 × 4 + 6 × 4 = 36 labels. A tab
                                                // that matches none of the ten titles ends up here
                                                // and does nothing.
                                                iReg = sReg.IndexOf("Gesundheitsprogramme");
                                                if (iReg > 0)
                                                {
                                                    // Thirty-six LightGray tests begin with question 91.
                                                    if (lbl91Ka.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl91Klb.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl91Kü.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl91Ma.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl92Ka.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl92Klb.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl92Kü.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl92Ma.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl93Ka.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl93Klb.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl93Kü.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl93Ma.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94RoKa.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94RoKlb.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94RoKü.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94RoMa.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94CoKa.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94CoKlb.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94CoKü.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94CoMa.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94EcKa.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94EcKlb.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94EcKü.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94EcMa.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94BrKa.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94BrKlb.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94BrKü.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94BrMa.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94PaKa.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94PaKlb.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94PaKü.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94PaMa.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94AnKa.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94AnKlb.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94AnKü.BackColor != Color.LightGray)
                                                    {
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else if (lbl94AnMa.BackColor != Color.LightGray)
                                                    {
                                                        // lbl94AnMa is the thirty-sixth and last label
                                                        // tested in this section.
                                                        MeldungAusgeben(Color.Yellow, "Nicht alle Felder sind unbearbeitet!");
                                                    }
                                                    else
                                                    {
                                                        // Master-data check for Gesundheitsprogramme, run
                                                        // only after all thirty-six labels proved untouched.
                                                        int iVisiteID = VisiteStammdatenOK(false);
                                                        if (iVisiteID == 0)
                                                        {
                                                            tabControl1.SelectedTab = tabPage0;
                                                            MeldungAusgeben(Color.Yellow, "Zuerst die Stammdaten der Visite ausfüllen!");
                                                        }
                                                        else
                                                        {
                                                            // Ka gate. A positive calf count processes nine
                                                            // labels: questions 91 to 93 plus the six
                                                            // question-94 sub-rows.
                                                            int iAnzTiere = TextInLongZahl.TextInLong(txtKaelber.Text);
                                                            if (iAnzTiere > 0)
                                                            {
                                                                LabelAufGruenStellen(iVisiteID, lbl91Ka, "91Ka");
                                                                LabelAufGruenStellen(iVisiteID, lbl92Ka, "92Ka");
                                                                LabelAufGruenStellen(iVisiteID, lbl93Ka, "93Ka");
                                                                // Keys for question 94 keep the infix, such as
                                                                // "94RoKa" for lbl94RoKa, so each sub-row has its
                                                                // own key.
                                                                LabelAufGruenStellen(iVisiteID, lbl94RoKa, "94RoKa");
                                                                LabelAufGruenStellen(iVisiteID, lbl94CoKa, "94CoKa");
                                                                LabelAufGruenStellen(iVisiteID, lbl94EcKa, "94EcKa");
                                                                LabelAufGruenStellen(iVisiteID, lbl94BrKa, "94BrKa");
                                                                LabelAufGruenStellen(iVisiteID, lbl94PaKa, "94PaKa");
                                                                LabelAufGruenStellen(iVisiteID, lbl94AnKa, "94AnKa");
                                                            }
                                                            // Klb gate, nine labels in the same order as the Ka
                                                            // group.
                                                            iAnzTiere = TextInLongZahl.TextInLong(txtKalbinnen.Text);
                                                            if (iAnzTiere > 0)
                                                            {
                                                                LabelAufGruenStellen(iVisiteID, lbl91Klb, "91Klb");
                                                                LabelAufGruenStellen(iVisiteID, lbl92Klb, "92Klb");
                                                                LabelAufGruenStellen(iVisiteID, lbl93Klb, "93Klb");
                                                                LabelAufGruenStellen(iVisiteID, lbl94RoKlb, "94RoKlb");
                                                                LabelAufGruenStellen(iVisiteID, lbl94CoKlb, "94CoKlb");
                                                                LabelAufGruenStellen(iVisiteID, lbl94EcKlb, "94EcKlb");
                                                                LabelAufGruenStellen(iVisiteID, lbl94BrKlb, "94BrKlb");
                                                                LabelAufGruenStellen(iVisiteID, lbl94PaKlb, "94PaKlb");
                                                                LabelAufGruenStellen(iVisiteID, lbl94AnKlb, "94AnKlb");
                                                            }
                                                            // Kü gate from the two cow boxes. For example, 0 and
                                                            // 3 give 3, which enables the nine Kü labels.
                                                            iAnzTiere = TextInLongZahl.TextInLong(txtKuehe.Text) + TextInLongZahl.TextInLong(txtMutterkuehe.Text);
                                                            if (iAnzTiere > 0)
                                                            {
                                                                LabelAufGruenStellen(iVisiteID, lbl91Kü, "91Kü");
                                                                LabelAufGruenStellen(iVisiteID, lbl92Kü, "92Kü");
                                                                LabelAufGruenStellen(iVisiteID, lbl93Kü, "93Kü");
                                                                LabelAufGruenStellen(iVisiteID, lbl94RoKü, "94RoKü");
                                                                LabelAufGruenStellen(iVisiteID, lbl94CoKü, "94CoKü");
                                                                LabelAufGruenStellen(iVisiteID, lbl94EcKü, "94EcKü");
                                                                LabelAufGruenStellen(iVisiteID, lbl94BrKü, "94BrKü");
                                                                LabelAufGruenStellen(iVisiteID, lbl94PaKü, "94PaKü");
                                                                LabelAufGruenStellen(iVisiteID, lbl94AnKü, "94AnKü");
                                                            }
                                                            // Ma gate. This is the final group of the final
                                                            // rung, after which the handler returns.
                                                            iAnzTiere = TextInLongZahl.TextInLong(txtMasttiere.Text);
                                                            if (iAnzTiere > 0)
                                                            {
                                                                LabelAufGruenStellen(iVisiteID, lbl91Ma, "91Ma");
                                                                LabelAufGruenStellen(iVisiteID, lbl92Ma, "92Ma");
                                                                LabelAufGruenStellen(iVisiteID, lbl93Ma, "93Ma");
                                                                // The six question-94 sub-rows for the Ma group
                                                                // follow in the same Ro, Co, Ec, Br, Pa, An order as
                                                                // in the gate above.
                                                                LabelAufGruenStellen(iVisiteID, lbl94RoMa, "94RoMa");
                                                                LabelAufGruenStellen(iVisiteID, lbl94CoMa, "94CoMa");
                                                                LabelAufGruenStellen(iVisiteID, lbl94EcMa, "94EcMa");
                                                                LabelAufGruenStellen(iVisiteID, lbl94BrMa, "94BrMa");
                                                                LabelAufGruenStellen(iVisiteID, lbl94PaMa, "94PaMa");
                                                                LabelAufGruenStellen(iVisiteID, lbl94AnMa, "94AnMa");
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

    }
}
