/*
 * Creates every control, configures the master-data page and the first two checklist pages, then
 * hands the rest of the setup to five continuation methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Media;

using System.Drawing.Printing;

using Bullzip.PdfWriter;
using System.Threading;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace BetriebserhebungsprotokollRinder
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// All controls are instantiated first, so the later Part methods can configure any of
        /// them.
        /// </summary>
        private  void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrWartenAufUnterschrift = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage0 = new System.Windows.Forms.TabPage();
            this.cmdAbschliessen = new System.Windows.Forms.Button();
            this.cmdNaechsteErhebung = new System.Windows.Forms.Button();
            this.picTierarzt = new System.Windows.Forms.PictureBox();
            this.picTierhalter = new System.Windows.Forms.PictureBox();
            this.cmdDokumentErstellen = new System.Windows.Forms.Button();
            this.txtErhebungJahr = new System.Windows.Forms.TextBox();
            this.txtMasttiere = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtMutterkuehe = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtKuehe = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtKalbinnen = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtKaelber = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblTierarztName = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblTierhalter = new System.Windows.Forms.Label();
            this.lblVetNr = new System.Windows.Forms.Label();
            this.lblLFBIS = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtErhebungNr = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDatumDerErhebung = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cmb15 = new System.Windows.Forms.ComboBox();
            this.cmb14 = new System.Windows.Forms.ComboBox();
            this.cmb13 = new System.Windows.Forms.ComboBox();
            this.cmb12 = new System.Windows.Forms.ComboBox();
            this.cmb11 = new System.Windows.Forms.ComboBox();
            this.lbl15 = new System.Windows.Forms.Label();
            this.lbl14 = new System.Windows.Forms.Label();
            this.lbl13 = new System.Windows.Forms.Label();
            this.lbl12 = new System.Windows.Forms.Label();
            this.lbl11 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lbl24Ma = new System.Windows.Forms.Label();
            this.lbl24Kü = new System.Windows.Forms.Label();
            this.lbl24Klb = new System.Windows.Forms.Label();
            this.lbl24Ka = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.lbl23Ma = new System.Windows.Forms.Label();
            this.lbl23Kü = new System.Windows.Forms.Label();
            this.lbl23Klb = new System.Windows.Forms.Label();
            this.lbl23Ka = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.lbl22Ma = new System.Windows.Forms.Label();
            this.lbl22Kü = new System.Windows.Forms.Label();
            this.lbl22Klb = new System.Windows.Forms.Label();
            this.lbl22Ka = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.lbl21Ma = new System.Windows.Forms.Label();
            this.lbl21Kü = new System.Windows.Forms.Label();
            this.lbl21Klb = new System.Windows.Forms.Label();
            this.lbl21Ka = new System.Windows.Forms.Label();
            this.lbl21Masttiere = new System.Windows.Forms.Label();
            this.lbl21Kühe = new System.Windows.Forms.Label();
            this.lbl21Kalbinnen = new System.Windows.Forms.Label();
            this.lbl21Kälber = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.txt314Ma = new System.Windows.Forms.TextBox();
            this.txt314Kü = new System.Windows.Forms.TextBox();
            this.txt314Klb = new System.Windows.Forms.TextBox();
            this.txt314Ka = new System.Windows.Forms.TextBox();
            this.txt313 = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.lbl313Ma = new System.Windows.Forms.Label();
            this.lbl313Kü = new System.Windows.Forms.Label();
            this.lbl313Klb = new System.Windows.Forms.Label();
            this.lbl313Ka = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.lbl312Ma = new System.Windows.Forms.Label();
            this.lbl312Kü = new System.Windows.Forms.Label();
            this.lbl312Klb = new System.Windows.Forms.Label();
            this.lbl312Ka = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.lbl311Ma = new System.Windows.Forms.Label();
            this.lbl311Kü = new System.Windows.Forms.Label();
            this.lbl311Klb = new System.Windows.Forms.Label();
            this.lbl311Ka = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.lbl310Ma = new System.Windows.Forms.Label();
            this.lbl310Kü = new System.Windows.Forms.Label();
            this.lbl310Klb = new System.Windows.Forms.Label();
            this.lbl310Ka = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.lbl39Ma = new System.Windows.Forms.Label();
            this.lbl39Kü = new System.Windows.Forms.Label();
            this.lbl39Klb = new System.Windows.Forms.Label();
            this.lbl39Ka = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.lbl38Ma = new System.Windows.Forms.Label();
            this.lbl38Kü = new System.Windows.Forms.Label();
            this.lbl38Klb = new System.Windows.Forms.Label();
            this.lbl38Ka = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.lbl37Ma = new System.Windows.Forms.Label();
            this.lbl37Kü = new System.Windows.Forms.Label();
            this.lbl37Klb = new System.Windows.Forms.Label();
            this.lbl37Ka = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.lbl36Ma = new System.Windows.Forms.Label();
            this.lbl36Kü = new System.Windows.Forms.Label();
            this.lbl36Klb = new System.Windows.Forms.Label();
            this.lbl36Ka = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.lbl35Ma = new System.Windows.Forms.Label();
            this.lbl35Kü = new System.Windows.Forms.Label();
            this.lbl35Klb = new System.Windows.Forms.Label();
            this.lbl35Ka = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.lbl34Ma = new System.Windows.Forms.Label();
            this.lbl34Kü = new System.Windows.Forms.Label();
            this.lbl34Klb = new System.Windows.Forms.Label();
            this.lbl34Ka = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.lbl33Ma = new System.Windows.Forms.Label();
            this.lbl33Kü = new System.Windows.Forms.Label();
            this.lbl33Klb = new System.Windows.Forms.Label();
            this.lbl33Ka = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.lbl32Ma = new System.Windows.Forms.Label();
            this.lbl32Kü = new System.Windows.Forms.Label();
            this.lbl32Klb = new System.Windows.Forms.Label();
            this.lbl32Ka = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lbl31Ma = new System.Windows.Forms.Label();
            this.lbl31Kü = new System.Windows.Forms.Label();
            this.lbl31Klb = new System.Windows.Forms.Label();
            this.lbl31Ka = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.cmb47 = new System.Windows.Forms.ComboBox();
            this.lbl47 = new System.Windows.Forms.Label();
            this.cmb46 = new System.Windows.Forms.ComboBox();
            this.lbl46 = new System.Windows.Forms.Label();
            this.cmb45 = new System.Windows.Forms.ComboBox();
            this.cmb44 = new System.Windows.Forms.ComboBox();
            this.cmb43 = new System.Windows.Forms.ComboBox();
            this.cmb42 = new System.Windows.Forms.ComboBox();
            this.cmb41 = new System.Windows.Forms.ComboBox();
            this.lbl45 = new System.Windows.Forms.Label();
            this.lbl44 = new System.Windows.Forms.Label();
            this.lbl43 = new System.Windows.Forms.Label();
            this.lbl42 = new System.Windows.Forms.Label();
            this.lbl41 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.txt56 = new System.Windows.Forms.TextBox();
            this.lbl56Ma = new System.Windows.Forms.Label();
            this.lbl56Kü = new System.Windows.Forms.Label();
            this.lbl56Klb = new System.Windows.Forms.Label();
            this.lbl56Ka = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lbl55Ma = new System.Windows.Forms.Label();
            this.lbl55Kü = new System.Windows.Forms.Label();
            this.lbl55Klb = new System.Windows.Forms.Label();
            this.lbl55Ka = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.lbl54Ma = new System.Windows.Forms.Label();
            this.lbl54Kü = new System.Windows.Forms.Label();
            this.lbl54Klb = new System.Windows.Forms.Label();
            this.lbl54Ka = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.lbl53Ma = new System.Windows.Forms.Label();
            this.lbl53Kü = new System.Windows.Forms.Label();
            this.lbl53Klb = new System.Windows.Forms.Label();
            this.lbl53Ka = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.lbl52Ma = new System.Windows.Forms.Label();
            this.lbl52Kü = new System.Windows.Forms.Label();
            this.lbl52Klb = new System.Windows.Forms.Label();
            this.lbl52Ka = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.lbl51Ma = new System.Windows.Forms.Label();
            this.lbl51Kü = new System.Windows.Forms.Label();
            this.lbl51Klb = new System.Windows.Forms.Label();
            this.lbl51Ka = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.txt615 = new System.Windows.Forms.TextBox();
            this.lbl615Ma = new System.Windows.Forms.Label();
            this.lbl615Kü = new System.Windows.Forms.Label();
            this.lbl615Klb = new System.Windows.Forms.Label();
            this.lbl615Ka = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.lbl614Ma = new System.Windows.Forms.Label();
            this.lbl614Kü = new System.Windows.Forms.Label();
            this.lbl614Klb = new System.Windows.Forms.Label();
            this.lbl614Ka = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.lbl613Ma = new System.Windows.Forms.Label();
            this.lbl613Kü = new System.Windows.Forms.Label();
            this.lbl613Klb = new System.Windows.Forms.Label();
            this.lbl613Ka = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.lbl612Ma = new System.Windows.Forms.Label();
            this.lbl612Kü = new System.Windows.Forms.Label();
            this.lbl612Klb = new System.Windows.Forms.Label();
            this.lbl612Ka = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.lbl611Ma = new System.Windows.Forms.Label();
            this.lbl611Kü = new System.Windows.Forms.Label();
            this.lbl611Klb = new System.Windows.Forms.Label();
            this.lbl611Ka = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.cmb6226 = new System.Windows.Forms.ComboBox();
            this.cmb6225 = new System.Windows.Forms.ComboBox();
            this.cmb6224 = new System.Windows.Forms.ComboBox();
            this.cmb6223 = new System.Windows.Forms.ComboBox();
            this.cmb6222 = new System.Windows.Forms.ComboBox();
            this.cmb6221z = new System.Windows.Forms.ComboBox();
            this.cmb6221k = new System.Windows.Forms.ComboBox();
            this.cmb6221 = new System.Windows.Forms.ComboBox();
            this.cmb622 = new System.Windows.Forms.ComboBox();
            this.cmb6213 = new System.Windows.Forms.ComboBox();
            this.cmb6212 = new System.Windows.Forms.ComboBox();
            this.cmb6211 = new System.Windows.Forms.ComboBox();
            this.cmb621 = new System.Windows.Forms.ComboBox();
            this.txt6226 = new System.Windows.Forms.TextBox();
            this.txt6225 = new System.Windows.Forms.TextBox();
            this.lbl6226 = new System.Windows.Forms.Label();
            this.lbl6225 = new System.Windows.Forms.Label();
            this.lbl6224 = new System.Windows.Forms.Label();
            this.lbl6223 = new System.Windows.Forms.Label();
            this.lbl6222 = new System.Windows.Forms.Label();
            this.chk6221zz = new System.Windows.Forms.CheckBox();
            this.chk6221zu = new System.Windows.Forms.CheckBox();
            this.chk6221kz = new System.Windows.Forms.CheckBox();
            this.chk6221ku = new System.Windows.Forms.CheckBox();
            this.lbl6221z = new System.Windows.Forms.Label();
            this.lbl6221k = new System.Windows.Forms.Label();
            this.lbl6221 = new System.Windows.Forms.Label();
            this.lbl622 = new System.Windows.Forms.Label();
            this.lbl6213 = new System.Windows.Forms.Label();
            this.lbl6212 = new System.Windows.Forms.Label();
            this.lbl6211 = new System.Windows.Forms.Label();
            this.lbl621 = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.lbl76Ma = new System.Windows.Forms.Label();
            this.lbl76Kü = new System.Windows.Forms.Label();
            this.lbl76Klb = new System.Windows.Forms.Label();
            this.lbl76Ka = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.txt77 = new System.Windows.Forms.TextBox();
            this.lbl77Ma = new System.Windows.Forms.Label();
            this.lbl77Kü = new System.Windows.Forms.Label();
            this.lbl77Klb = new System.Windows.Forms.Label();
            this.lbl77Ka = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.lbl75Ma = new System.Windows.Forms.Label();
            this.lbl75Kü = new System.Windows.Forms.Label();
            this.lbl75Klb = new System.Windows.Forms.Label();
            this.lbl75Ka = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.lbl74Ma = new System.Windows.Forms.Label();
            this.lbl74Kü = new System.Windows.Forms.Label();
            this.lbl74Klb = new System.Windows.Forms.Label();
            this.lbl74Ka = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.lbl73Ma = new System.Windows.Forms.Label();
            this.lbl73Kü = new System.Windows.Forms.Label();
            this.lbl73Klb = new System.Windows.Forms.Label();
            this.lbl73Ka = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.lbl72Ma = new System.Windows.Forms.Label();
            this.lbl72Kü = new System.Windows.Forms.Label();
            this.lbl72Klb = new System.Windows.Forms.Label();
            this.lbl72Ka = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.lbl71Ma = new System.Windows.Forms.Label();
            this.lbl71Kü = new System.Windows.Forms.Label();
            this.lbl71Klb = new System.Windows.Forms.Label();
            this.lbl71Ka = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.txt84 = new System.Windows.Forms.TextBox();
            this.lbl84Ma = new System.Windows.Forms.Label();
            this.lbl84Kü = new System.Windows.Forms.Label();
            this.lbl84Klb = new System.Windows.Forms.Label();
            this.lbl84Ka = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.lbl83Ma = new System.Windows.Forms.Label();
            this.lbl83Kü = new System.Windows.Forms.Label();
            this.lbl83Klb = new System.Windows.Forms.Label();
            this.lbl83Ka = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.lbl82Ma = new System.Windows.Forms.Label();
            this.lbl82Kü = new System.Windows.Forms.Label();
            this.lbl82Klb = new System.Windows.Forms.Label();
            this.lbl82Ka = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.lbl81Ma = new System.Windows.Forms.Label();
            this.lbl81Kü = new System.Windows.Forms.Label();
            this.lbl81Klb = new System.Windows.Forms.Label();
            this.lbl81Ka = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.txt94An = new System.Windows.Forms.TextBox();
            this.lbl94AnMa = new System.Windows.Forms.Label();
            this.lbl94AnKü = new System.Windows.Forms.Label();
            this.lbl94AnKlb = new System.Windows.Forms.Label();
            this.lbl94AnKa = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.lbl94PaMa = new System.Windows.Forms.Label();
            this.lbl94PaKü = new System.Windows.Forms.Label();
            this.lbl94PaKlb = new System.Windows.Forms.Label();
            this.lbl94PaKa = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.lbl94BrMa = new System.Windows.Forms.Label();
            this.lbl94BrKü = new System.Windows.Forms.Label();
            this.lbl94BrKlb = new System.Windows.Forms.Label();
            this.lbl94BrKa = new System.Windows.Forms.Label();
            this.label123 = new System.Windows.Forms.Label();
            this.lbl94EcMa = new System.Windows.Forms.Label();
            this.lbl94EcKü = new System.Windows.Forms.Label();
            this.lbl94EcKlb = new System.Windows.Forms.Label();
            this.lbl94EcKa = new System.Windows.Forms.Label();
            this.label128 = new System.Windows.Forms.Label();
            this.lbl94CoMa = new System.Windows.Forms.Label();
            this.lbl94CoKü = new System.Windows.Forms.Label();
            this.lbl94CoKlb = new System.Windows.Forms.Label();
            this.lbl94CoKa = new System.Windows.Forms.Label();
            this.label133 = new System.Windows.Forms.Label();
            this.lbl94RoMa = new System.Windows.Forms.Label();
            this.lbl94RoKü = new System.Windows.Forms.Label();
            this.lbl94RoKlb = new System.Windows.Forms.Label();
            this.lbl94RoKa = new System.Windows.Forms.Label();
            this.label138 = new System.Windows.Forms.Label();
            this.lbl93Ma = new System.Windows.Forms.Label();
            this.lbl93Kü = new System.Windows.Forms.Label();
            this.lbl93Klb = new System.Windows.Forms.Label();
            this.lbl93Ka = new System.Windows.Forms.Label();
            this.label143 = new System.Windows.Forms.Label();
            this.lbl92Ma = new System.Windows.Forms.Label();
            this.lbl92Kü = new System.Windows.Forms.Label();
            this.lbl92Klb = new System.Windows.Forms.Label();
            this.lbl92Ka = new System.Windows.Forms.Label();
            this.label148 = new System.Windows.Forms.Label();
            this.lbl91Ma = new System.Windows.Forms.Label();
            this.lbl91Kü = new System.Windows.Forms.Label();
            this.lbl91Klb = new System.Windows.Forms.Label();
            this.lbl91Ka = new System.Windows.Forms.Label();
            this.label153 = new System.Windows.Forms.Label();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.chkTupf = new System.Windows.Forms.CheckBox();
            this.chkFutter = new System.Windows.Forms.CheckBox();
            this.chkHarn = new System.Windows.Forms.CheckBox();
            this.chkKot = new System.Windows.Forms.CheckBox();
            this.chkSektio = new System.Windows.Forms.CheckBox();
            this.chkHaut = new System.Windows.Forms.CheckBox();
            this.chkMilch = new System.Windows.Forms.CheckBox();
            this.chkBlut = new System.Windows.Forms.CheckBox();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.label155 = new System.Windows.Forms.Label();
            this.txtAbgangsursachen = new System.Windows.Forms.TextBox();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.label154 = new System.Windows.Forms.Label();
            this.txtAnmerkungen = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.frmWartenAufUnterschrift = new System.Windows.Forms.Panel();
            this.cmdNichtMehrWarten = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.frmEinstellungen = new System.Windows.Forms.Panel();
            this.chkBeimDruckenZusaetzlichPDF = new System.Windows.Forms.CheckBox();
            this.chkKeinZeitstempel = new System.Windows.Forms.CheckBox();
            this.chkSignotec = new System.Windows.Forms.CheckBox();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.lblEinstellungen = new System.Windows.Forms.Label();
            this.lblMeldungen = new System.Windows.Forms.Label();
            this.lvwListe = new System.Windows.Forms.ListView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tmrUnwichtigesAusblenden = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTierarzt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTierhalter)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.panel1.SuspendLayout();
            this.frmWartenAufUnterschrift.SuspendLayout();
            this.frmEinstellungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmrWartenAufUnterschrift
            // 
            this.tmrWartenAufUnterschrift.Interval = 500;
            this.tmrWartenAufUnterschrift.Tick += new System.EventHandler(this.tmrWartenAufUnterschrift_Tick);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage0);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Controls.Add(this.tabPage12);
            this.tabControl1.Controls.Add(this.tabPage13);
            this.tabControl1.Location = new System.Drawing.Point(8, 28);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(824, 410);
            this.tabControl1.TabIndex = 25;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            this.tabControl1.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Deselecting);
            this.tabControl1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyUp);
            this.tabControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseDoubleClick);
            // 
            // tabPage0
            // 
                this.tabPage0.Controls.Add(this.cmdAbschliessen);
                this.tabPage0.Controls.Add(this.cmdNaechsteErhebung);
                this.tabPage0.Controls.Add(this.picTierarzt);
                this.tabPage0.Controls.Add(this.picTierhalter);
                this.tabPage0.Controls.Add(this.cmdDokumentErstellen);
                this.tabPage0.Controls.Add(this.txtErhebungJahr);
                this.tabPage0.Controls.Add(this.txtMasttiere);
                this.tabPage0.Controls.Add(this.label14);
                this.tabPage0.Controls.Add(this.txtMutterkuehe);
                this.tabPage0.Controls.Add(this.label13);
                this.tabPage0.Controls.Add(this.txtKuehe);
            this.tabPage0.Controls.Add(this.label12);
            this.tabPage0.Controls.Add(this.txtKalbinnen);
             this.tabPage0.Controls.Add(this.label11);
             this.tabPage0.Controls.Add(this.txtKaelber);
             this.tabPage0.Controls.Add(this.label10);
             this.tabPage0.Controls.Add(this.label9);
             this.tabPage0.Controls.Add(this.lblTierarztName);
             this.tabPage0.Controls.Add(this.label7);
             this.tabPage0.Controls.Add(this.lblTierhalter);
             this.tabPage0.Controls.Add(this.lblVetNr);
             this.tabPage0.Controls.Add(this.lblLFBIS);
             this.tabPage0.Controls.Add(this.label5);
             this.tabPage0.Controls.Add(this.txtErhebungNr);
             this.tabPage0.Controls.Add(this.label4);
             this.tabPage0.Controls.Add(this.txtDatumDerErhebung);
             this.tabPage0.Controls.Add(this.label3);
             this.tabPage0.Controls.Add(this.label2);
             this.tabPage0.Controls.Add(this.label1);
             this.tabPage0.Location = new System.Drawing.Point(4, 67);
             this.tabPage0.Name = "tabPage0";
             this.tabPage0.Size = new System.Drawing.Size(816, 339);
             this.tabPage0.TabIndex = 13;
             this.tabPage0.Text = "Stammdaten";
             this.tabPage0.UseVisualStyleBackColor = true;
             this.tabPage0.TextChanged += new System.EventHandler(this.tabPage0_TextChanged);
            //
            // cmdAbschliessen
            //
            this.cmdAbschliessen.Enabled = false;
            this.cmdAbschliessen.Location = new System.Drawing.Point(634, 256);
            this.cmdAbschliessen.Name = "cmdAbschliessen";
            this.cmdAbschliessen.Size = new System.Drawing.Size(176, 67);
            this.cmdAbschliessen.TabIndex = 53;
            this.cmdAbschliessen.Text = "Diese Visite abschließen";
            this.cmdAbschliessen.UseVisualStyleBackColor = true;
            this.cmdAbschliessen.Visible = false;
            this.cmdAbschliessen.Click += new System.EventHandler(this.cmdAbschliessen_Click);
            //
            // cmdNaechsteErhebung
            //
            this.cmdNaechsteErhebung.Location = new System.Drawing.Point(471, 206);
            this.cmdNaechsteErhebung.Name = "cmdNaechsteErhebung";
            this.cmdNaechsteErhebung.Size = new System.Drawing.Size(340, 30);
            this.cmdNaechsteErhebung.TabIndex = 52;
            this.cmdNaechsteErhebung.Text = "Mit diesen Daten eine neue Visite anlegen";
            this.cmdNaechsteErhebung.UseVisualStyleBackColor = true;
            this.cmdNaechsteErhebung.Visible = false;
            this.cmdNaechsteErhebung.Click += new System.EventHandler(this.cmdNaechsteErhebung_Click);
            // 
            // picTierarzt
            // 
            this.picTierarzt.BackColor = System.Drawing.Color.White;
            this.picTierarzt.Location = new System.Drawing.Point(275, 242);
            this.picTierarzt.Name = "picTierarzt";
            this.picTierarzt.Size = new System.Drawing.Size(196, 81);
            this.picTierarzt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTierarzt.TabIndex = 51;
            this.picTierarzt.TabStop = false;
            this.picTierarzt.Visible = false;
            this.picTierarzt.DoubleClick += new System.EventHandler(this.picTierarzt_DoubleClick);
            // 
            // picTierhalter
            // 
            this.picTierhalter.BackColor = System.Drawing.Color.White;
            this.picTierhalter.Location = new System.Drawing.Point(37, 242);
            this.picTierhalter.Name = "picTierhalter";
            this.picTierhalter.Size = new System.Drawing.Size(196, 81);
            this.picTierhalter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTierhalter.TabIndex = 50;
            this.picTierhalter.TabStop = false;
            this.picTierhalter.Visible = false;
            this.picTierhalter.Click += new System.EventHandler(this.picTierhalter_Click);
            this.picTierhalter.DoubleClick += new System.EventHandler(this.picTierhalter_DoubleClick);
            // 
            // cmdDokumentErstellen
            // 
            this.cmdDokumentErstellen.Location = new System.Drawing.Point(481, 252);
            this.cmdDokumentErstellen.Name = "cmdDokumentErstellen";
            this.cmdDokumentErstellen.Size = new System.Drawing.Size(143, 71);
            this.cmdDokumentErstellen.TabIndex = 48;
            this.cmdDokumentErstellen.Text = "Dokument erstellen";
            this.cmdDokumentErstellen.UseVisualStyleBackColor = true;
            this.cmdDokumentErstellen.Click += new System.EventHandler(this.cmdDokumentErstellen_Click);
            this.cmdDokumentErstellen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmdDokumentErstellen_MouseUp);
            // 
            // txtErhebungJahr
            // 
            this.txtErhebungJahr.Location = new System.Drawing.Point(745, 76);
            this.txtErhebungJahr.MaxLength = 6;
            this.txtErhebungJahr.Name = "txtErhebungJahr";
            this.txtErhebungJahr.Size = new System.Drawing.Size(58, 23);
            this.txtErhebungJahr.TabIndex = 31;
            this.txtErhebungJahr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtErhebungJahr.TextChanged += new System.EventHandler(this.txtErhebungJahr_TextChanged);
            this.txtErhebungJahr.Enter += new System.EventHandler(this.txtErhebungJahr_Enter);
            this.txtErhebungJahr.Leave += new System.EventHandler(this.txtErhebungJahr_Leave);
            // 
            // txtMasttiere
            // 
            this.txtMasttiere.Location = new System.Drawing.Point(772, 146);
            this.txtMasttiere.MaxLength = 3;
            this.txtMasttiere.Name = "txtMasttiere";
            this.txtMasttiere.Size = new System.Drawing.Size(31, 23);
            this.txtMasttiere.TabIndex = 47;
            this.txtMasttiere.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMasttiere.TextChanged += new System.EventHandler(this.txtMasttiere_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(697, 146);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(69, 16);
            this.label14.TabIndex = 46;
            this.label14.Text = "Masttiere";
            // 
            // txtMutterkuehe
            // 
            this.txtMutterkuehe.Location = new System.Drawing.Point(593, 146);
            this.txtMutterkuehe.MaxLength = 3;
            this.txtMutterkuehe.Name = "txtMutterkuehe";
            this.txtMutterkuehe.Size = new System.Drawing.Size(31, 23);
            this.txtMutterkuehe.TabIndex = 45;
            this.txtMutterkuehe.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMutterkuehe.TextChanged += new System.EventHandler(this.txtMutterkuehe_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(505, 146);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(82, 16);
            this.label13.TabIndex = 44;
            this.label13.Text = "Mutterkühe";
            // 
            // txtKuehe
            // 
            this.txtKuehe.Location = new System.Drawing.Point(415, 145);
            this.txtKuehe.MaxLength = 3;
            this.txtKuehe.Name = "txtKuehe";
            this.txtKuehe.Size = new System.Drawing.Size(31, 23);
            this.txtKuehe.TabIndex = 43;
            this.txtKuehe.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtKuehe.TextChanged += new System.EventHandler(this.txtKuehe_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(370, 148);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(39, 16);
            this.label12.TabIndex = 42;
            this.label12.Text = "Kühe";
            // 
            // txtKalbinnen
            // 
            this.txtKalbinnen.Location = new System.Drawing.Point(280, 145);
            this.txtKalbinnen.MaxLength = 3;
            this.txtKalbinnen.Name = "txtKalbinnen";
            this.txtKalbinnen.Size = new System.Drawing.Size(31, 23);
            this.txtKalbinnen.TabIndex = 41;
            this.txtKalbinnen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtKalbinnen.TextChanged += new System.EventHandler(this.txtKalbinnen_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(205, 148);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(69, 16);
            this.label11.TabIndex = 40;
            this.label11.Text = "Kalbinnen";
            // 
            // txtKaelber
            // 
            this.txtKaelber.Location = new System.Drawing.Point(136, 146);
            this.txtKaelber.MaxLength = 3;
            this.txtKaelber.Name = "txtKaelber";
            this.txtKaelber.Size = new System.Drawing.Size(31, 23);
            this.txtKaelber.TabIndex = 39;
            this.txtKaelber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtKaelber.TextChanged += new System.EventHandler(this.txtKaelber_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(83, 149);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 16);
            this.label10.TabIndex = 38;
            this.label10.Text = "Kälber";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 146);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 16);
            this.label9.TabIndex = 37;
            this.label9.Text = "Tierzahlen";
            // 
            // lblTierarztName
            // 
            this.lblTierarztName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            lblTierarztName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTierarztName.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTierarztName.Location = new System.Drawing.Point(385, 108);
            this.lblTierarztName.Name = "lblTierarztName";
            this.lblTierarztName.Size = new System.Drawing.Size(419, 28);
            this.lblTierarztName.TabIndex = 36;
            this.lblTierarztName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(321, 108);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 16);
            this.label7.TabIndex = 35;
            this.label7.Text = "Tierarzt";
            // 
            // lblTierhalter
            // 
            this.lblTierhalter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            lblTierhalter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTierhalter.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTierhalter.Location = new System.Drawing.Point(72, 108);
            this.lblTierhalter.Name = "lblTierhalter";
            this.lblTierhalter.Size = new System.Drawing.Size(239, 28);
            this.lblTierhalter.TabIndex = 34;
            this.lblTierhalter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVetNr
            // 
            this.lblVetNr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            lblVetNr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVetNr.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVetNr.Location = new System.Drawing.Point(251, 70);
            this.lblVetNr.Name = "lblVetNr";
            this.lblVetNr.Size = new System.Drawing.Size(62, 25);
            this.lblVetNr.TabIndex = 33;
            this.lblVetNr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLFBIS
            // 
            this.lblLFBIS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            lblLFBIS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLFBIS.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLFBIS.Location = new System.Drawing.Point(72, 71);
            this.lblLFBIS.Name = "lblLFBIS";
            this.lblLFBIS.Size = new System.Drawing.Size(95, 25);
            this.lblLFBIS.TabIndex = 32;
            this.lblLFBIS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 16);
            this.label5.TabIndex = 31;
            this.label5.Text = "Tierhalter";
            // 
            // txtErhebungNr
            // 
            this.txtErhebungNr.Location = new System.Drawing.Point(707, 76);
            this.txtErhebungNr.MaxLength = 1;
            this.txtErhebungNr.Name = "txtErhebungNr";
            this.txtErhebungNr.Size = new System.Drawing.Size(29, 23);
            this.txtErhebungNr.TabIndex = 30;
            this.txtErhebungNr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtErhebungNr.TextChanged += new System.EventHandler(this.txtErhebungNr_TextChanged);
            this.txtErhebungNr.Enter += new System.EventHandler(this.txtErhebungNr_Enter);
            this.txtErhebungNr.Leave += new System.EventHandler(this.txtErhebungNr_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(578, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(123, 16);
            this.label4.TabIndex = 29;
            this.label4.Text = "Erhebung Nr./Jahr";
            // 
            // txtDatumDerErhebung
            // 
            this.txtDatumDerErhebung.Location = new System.Drawing.Point(464, 75);
            this.txtDatumDerErhebung.MaxLength = 10;
            this.txtDatumDerErhebung.Name = "txtDatumDerErhebung";
            this.txtDatumDerErhebung.Size = new System.Drawing.Size(97, 23);
            this.txtDatumDerErhebung.TabIndex = 28;
            this.txtDatumDerErhebung.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDatumDerErhebung.Enter += new System.EventHandler(this.txtDatumDerErhebung_Enter);
            this.txtDatumDerErhebung.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDatumDerErhebung_KeyUp_1);
            this.txtDatumDerErhebung.Leave += new System.EventHandler(this.txtDatumDerErhebung_Leave_1);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(317, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(141, 16);
            this.label3.TabIndex = 27;
            this.label3.Text = "Datum der Erhebung";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(191, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 16);
            this.label2.TabIndex = 26;
            this.label2.Text = "VetNr";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 16);
            this.label1.TabIndex = 25;
            this.label1.Text = "LFBISNr";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cmb15);
            this.tabPage1.Controls.Add(this.cmb14);
            this.tabPage1.Controls.Add(this.cmb13);
            this.tabPage1.Controls.Add(this.cmb12);
            this.tabPage1.Controls.Add(this.cmb11);
            this.tabPage1.Controls.Add(this.lbl15);
            this.tabPage1.Controls.Add(this.lbl14);
            this.tabPage1.Controls.Add(this.lbl13);
            this.tabPage1.Controls.Add(this.lbl12);
            this.tabPage1.Controls.Add(this.lbl11);
            this.tabPage1.Location = new System.Drawing.Point(4, 67);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(816, 339);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "1. Arzneimitteldokumentation und -anwendung";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cmb15
            // 
            this.cmb15.BackColor = System.Drawing.Color.White;
            this.cmb15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb15.FormattingEnabled = true;
            this.cmb15.Location = new System.Drawing.Point(356, 240);
            this.cmb15.Name = "cmb15";
            this.cmb15.Size = new System.Drawing.Size(437, 24);
            this.cmb15.TabIndex = 25;
            this.cmb15.SelectedIndexChanged += new System.EventHandler(this.cmb15_SelectedIndexChanged);
            // 
            // cmb14
            // 
            this.cmb14.BackColor = System.Drawing.Color.White;
            this.cmb14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb14.FormattingEnabled = true;
            this.cmb14.Location = new System.Drawing.Point(356, 189);
            this.cmb14.Name = "cmb14";
            this.cmb14.Size = new System.Drawing.Size(437, 24);
            this.cmb14.TabIndex = 24;
            this.cmb14.SelectedIndexChanged += new System.EventHandler(this.cmb14_SelectedIndexChanged);
            // 
            // cmb13
            // 
            this.cmb13.BackColor = System.Drawing.Color.White;
            this.cmb13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb13.FormattingEnabled = true;
            this.cmb13.Location = new System.Drawing.Point(356, 137);
            this.cmb13.Name = "cmb13";
            this.cmb13.Size = new System.Drawing.Size(437, 24);
            this.cmb13.TabIndex = 23;
            this.cmb13.SelectedIndexChanged += new System.EventHandler(this.cmb13_SelectedIndexChanged);
            // 
            // cmb12
            // 
            this.cmb12.BackColor = System.Drawing.Color.White;
            this.cmb12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb12.FormattingEnabled = true;
            this.cmb12.Location = new System.Drawing.Point(356, 86);
            this.cmb12.Name = "cmb12";
            this.cmb12.Size = new System.Drawing.Size(437, 24);
            this.cmb12.TabIndex = 22;
            this.cmb12.SelectedIndexChanged += new System.EventHandler(this.cmb12_SelectedIndexChanged);
            // 
            // cmb11
            // 
            this.cmb11.BackColor = System.Drawing.Color.White;
            this.cmb11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb11.FormattingEnabled = true;
            this.cmb11.Location = new System.Drawing.Point(356, 35);
            this.cmb11.Name = "cmb11";
            this.cmb11.Size = new System.Drawing.Size(437, 24);
            this.cmb11.TabIndex = 21;
            this.cmb11.SelectedIndexChanged += new System.EventHandler(this.cmb11_SelectedIndexChanged);
            // 
            // lbl15
            // 
            this.lbl15.AutoSize = true;
            this.lbl15.Location = new System.Drawing.Point(15, 240);
            this.lbl15.Name = "lbl15";
            this.lbl15.Size = new System.Drawing.Size(285, 16);
            this.lbl15.TabIndex = 20;
            this.lbl15.Text = "1.5. Kennzeichnung behandelter Tiere i.O.";
            // 
            // lbl14
            // 
            this.lbl14.AutoSize = true;
            this.lbl14.Location = new System.Drawing.Point(15, 189);
            this.lbl14.Name = "lbl14";
            this.lbl14.Size = new System.Drawing.Size(329, 16);
            this.lbl14.TabIndex = 19;
            this.lbl14.Text = "1.4. Lagerung der Medikamente/Instrumente i.O.";
            // 
            // lbl13
            // 
            this.lbl13.AutoSize = true;
            this.lbl13.Location = new System.Drawing.Point(15, 137);
            this.lbl13.Name = "lbl13";
            this.lbl13.Size = new System.Drawing.Size(245, 16);
            this.lbl13.TabIndex = 18;
            this.lbl13.Text = "1.3. Anwendungstechnik in Ordnung";
            // 
            // lbl12
            // 
            this.lbl12.AutoSize = true;
            this.lbl12.Location = new System.Drawing.Point(15, 86);
            this.lbl12.Name = "lbl12";
            this.lbl12.Size = new System.Drawing.Size(316, 16);
            this.lbl12.TabIndex = 17;
            this.lbl12.Text = "1.2. Anwendung lt. Therapieanweisung dokum.";
            // 
            // lbl11
            // 
            this.lbl11.AutoSize = true;
            this.lbl11.Location = new System.Drawing.Point(15, 35);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(215, 16);
            this.lbl11.TabIndex = 16;
            this.lbl11.Text = "1.1. Betriebsregister vorhanden";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lbl24Ma);
            this.tabPage2.Controls.Add(this.lbl24Kü);
            this.tabPage2.Controls.Add(this.lbl24Klb);
            this.tabPage2.Controls.Add(this.lbl24Ka);
            this.tabPage2.Controls.Add(this.label50);
            this.tabPage2.Controls.Add(this.lbl23Ma);
            this.tabPage2.Controls.Add(this.lbl23Kü);
            this.tabPage2.Controls.Add(this.lbl23Klb);
            this.tabPage2.Controls.Add(this.lbl23Ka);
             this.tabPage2.Controls.Add(this.label43);
             this.tabPage2.Controls.Add(this.lbl22Ma);
             this.tabPage2.Controls.Add(this.lbl22Kü);
             this.tabPage2.Controls.Add(this.lbl22Klb);
             this.tabPage2.Controls.Add(this.lbl22Ka);
             this.tabPage2.Controls.Add(this.label37);
             this.tabPage2.Controls.Add(this.lbl21Ma);
             this.tabPage2.Controls.Add(this.lbl21Kü);
             this.tabPage2.Controls.Add(this.lbl21Klb);
             this.tabPage2.Controls.Add(this.lbl21Ka);
             this.tabPage2.Controls.Add(this.lbl21Masttiere);
             this.tabPage2.Controls.Add(this.lbl21Kühe);
             this.tabPage2.Controls.Add(this.lbl21Kalbinnen);
             this.tabPage2.Controls.Add(this.lbl21Kälber);
             this.tabPage2.Controls.Add(this.label20);
             this.tabPage2.Location = new System.Drawing.Point(4, 67);
             this.tabPage2.Name = "tabPage2";
             this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
             this.tabPage2.Size = new System.Drawing.Size(816, 339);
             this.tabPage2.TabIndex = 1;
             this.tabPage2.Text = "2. Tierschutz";
             this.tabPage2.UseVisualStyleBackColor = true;

            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
    }
}
