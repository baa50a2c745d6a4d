namespace Geldtasche
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lvwListe = new System.Windows.Forms.ListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblRestbetrag = new System.Windows.Forms.Label();
            this.cmdSpeichernKassastand = new System.Windows.Forms.Button();
            this.txtGezaehltVon = new System.Windows.Forms.TextBox();
            this.txtBemerkung = new System.Windows.Forms.TextBox();
            this.txtBetrag = new System.Windows.Forms.TextBox();
            this.txtZeitpunkt = new System.Windows.Forms.TextBox();
            this.EingabeVon = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.EingabeUeberschrift = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lvwListe
            // 
            this.lvwListe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwListe.BackColor = System.Drawing.Color.Black;
            this.lvwListe.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwListe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lvwListe.GridLines = true;
            this.lvwListe.HideSelection = false;
            this.lvwListe.Location = new System.Drawing.Point(-1, -1);
            this.lvwListe.Name = "lvwListe";
            this.lvwListe.Size = new System.Drawing.Size(409, 260);
            this.lvwListe.TabIndex = 19;
            this.lvwListe.UseCompatibleStateImageBehavior = false;
            this.lvwListe.DoubleClick += new System.EventHandler(this.lvwListe_DoubleClick);
            this.lvwListe.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvwListe_KeyUp);
            this.lvwListe.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwListe_MouseDoubleClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lblRestbetrag);
            this.panel1.Controls.Add(this.cmdSpeichernKassastand);
            this.panel1.Controls.Add(this.txtGezaehltVon);
            this.panel1.Controls.Add(this.txtBemerkung);
            this.panel1.Controls.Add(this.txtBetrag);
            this.panel1.Controls.Add(this.txtZeitpunkt);
            this.panel1.Controls.Add(this.EingabeVon);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.EingabeUeberschrift);
            this.panel1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(23, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(373, 225);
            this.panel1.TabIndex = 20;
            this.panel1.Visible = false;
            // 
            // lblRestbetrag
            // 
            this.lblRestbetrag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblRestbetrag.Location = new System.Drawing.Point(84, 85);
            this.lblRestbetrag.Name = "lblRestbetrag";
            this.lblRestbetrag.Size = new System.Drawing.Size(81, 29);
            this.lblRestbetrag.TabIndex = 10;
            this.lblRestbetrag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRestbetrag.Visible = false;
            // 
            // cmdSpeichernKassastand
            // 
            this.cmdSpeichernKassastand.BackgroundImage = global::Geldtasche.Properties.Resources._992;
            this.cmdSpeichernKassastand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdSpeichernKassastand.Enabled = false;
            this.cmdSpeichernKassastand.Location = new System.Drawing.Point(289, 49);
            this.cmdSpeichernKassastand.Name = "cmdSpeichernKassastand";
            this.cmdSpeichernKassastand.Size = new System.Drawing.Size(70, 63);
            this.cmdSpeichernKassastand.TabIndex = 3;
            this.cmdSpeichernKassastand.UseVisualStyleBackColor = true;
            this.cmdSpeichernKassastand.Visible = false;
            this.cmdSpeichernKassastand.Click += new System.EventHandler(this.cmdSpeichernKassastand_Click);
            // 
            // txtGezaehltVon
            // 
            this.txtGezaehltVon.Location = new System.Drawing.Point(171, 192);
            this.txtGezaehltVon.MaxLength = 20;
            this.txtGezaehltVon.Name = "txtGezaehltVon";
            this.txtGezaehltVon.Size = new System.Drawing.Size(188, 26);
            this.txtGezaehltVon.TabIndex = 2;
            this.txtGezaehltVon.TextChanged += new System.EventHandler(this.txtGezaehltVon_TextChanged);
            // 
            // txtBemerkung
            // 
            this.txtBemerkung.Location = new System.Drawing.Point(120, 124);
            this.txtBemerkung.MaxLength = 100;
            this.txtBemerkung.Multiline = true;
            this.txtBemerkung.Name = "txtBemerkung";
            this.txtBemerkung.Size = new System.Drawing.Size(239, 62);
            this.txtBemerkung.TabIndex = 1;
            // 
            // txtBetrag
            // 
            this.txtBetrag.Location = new System.Drawing.Point(171, 87);
            this.txtBetrag.MaxLength = 9;
            this.txtBetrag.Name = "txtBetrag";
            this.txtBetrag.Size = new System.Drawing.Size(111, 26);
            this.txtBetrag.TabIndex = 0;
            this.txtBetrag.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBetrag.TextChanged += new System.EventHandler(this.txtBetrag_TextChanged);
            this.txtBetrag.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBetrag_KeyPress);
            // 
            // txtZeitpunkt
            // 
            this.txtZeitpunkt.Enabled = false;
            this.txtZeitpunkt.Location = new System.Drawing.Point(105, 49);
            this.txtZeitpunkt.MaxLength = 19;
            this.txtZeitpunkt.Name = "txtZeitpunkt";
            this.txtZeitpunkt.Size = new System.Drawing.Size(177, 26);
            this.txtZeitpunkt.TabIndex = 5;
            this.txtZeitpunkt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtZeitpunkt.TextChanged += new System.EventHandler(this.txtZeitpunkt_TextChanged);
            // 
            // EingabeVon
            // 
            this.EingabeVon.AutoSize = true;
            this.EingabeVon.Location = new System.Drawing.Point(14, 192);
            this.EingabeVon.Name = "EingabeVon";
            this.EingabeVon.Size = new System.Drawing.Size(105, 18);
            this.EingabeVon.TabIndex = 4;
            this.EingabeVon.Text = "Gezählt von:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 18);
            this.label4.TabIndex = 3;
            this.label4.Text = "Bemerkung:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 18);
            this.label3.TabIndex = 2;
            this.label3.Text = "Betrag:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "Zeitpunkt:";
            // 
            // EingabeUeberschrift
            // 
            this.EingabeUeberschrift.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.EingabeUeberschrift.Location = new System.Drawing.Point(-2, 0);
            this.EingabeUeberschrift.Name = "EingabeUeberschrift";
            this.EingabeUeberschrift.Size = new System.Drawing.Size(368, 29);
            this.EingabeUeberschrift.TabIndex = 0;
            this.EingabeUeberschrift.Text = "Kassastand erfassen";
            this.EingabeUeberschrift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(408, 258);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lvwListe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Text = "Geldtasche";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ListView lvwListe;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label EingabeUeberschrift;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtGezaehltVon;
        private System.Windows.Forms.TextBox txtBemerkung;
        private System.Windows.Forms.TextBox txtBetrag;
        private System.Windows.Forms.TextBox txtZeitpunkt;
        private System.Windows.Forms.Label EingabeVon;
        private System.Windows.Forms.Button cmdSpeichernKassastand;
        private System.Windows.Forms.Label lblRestbetrag;
    }
}
