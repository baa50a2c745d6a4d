namespace RinderdatenImport
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblStatus = new System.Windows.Forms.Label();
            this.ImportTypAnzeige = new System.Windows.Forms.Label();
            this.lstListe = new System.Windows.Forms.ListBox();
            this.lblAnzahlTiere = new System.Windows.Forms.Label();
            this.lblTiereAufAbgang = new System.Windows.Forms.Label();
            this.lblBetriebe = new System.Windows.Forms.Label();
            this.lblNeuesTier = new System.Windows.Forms.Label();
            this.lblReaktiviertesTier = new System.Windows.Forms.Label();
            this.cmdAuswertenStarten = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatus.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(14, 394);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(833, 29);
            this.lblStatus.TabIndex = 34;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStatus.Visible = false;
            // 
            // ImportTypAnzeige
            // 
            this.ImportTypAnzeige.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ImportTypAnzeige.BackColor = System.Drawing.Color.Silver;
            this.ImportTypAnzeige.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ImportTypAnzeige.Location = new System.Drawing.Point(12, 9);
            this.ImportTypAnzeige.Name = "ImportTypAnzeige";
            this.ImportTypAnzeige.Size = new System.Drawing.Size(832, 33);
            this.ImportTypAnzeige.TabIndex = 35;
            this.ImportTypAnzeige.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lstListe
            // 
            this.lstListe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstListe.FormattingEnabled = true;
            this.lstListe.ItemHeight = 18;
            this.lstListe.Location = new System.Drawing.Point(12, 124);
            this.lstListe.Name = "lstListe";
            this.lstListe.Size = new System.Drawing.Size(832, 256);
            this.lstListe.TabIndex = 36;
            // 
            // lblAnzahlTiere
            // 
            this.lblAnzahlTiere.BackColor = System.Drawing.Color.Silver;
            this.lblAnzahlTiere.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnzahlTiere.Location = new System.Drawing.Point(11, 52);
            this.lblAnzahlTiere.Name = "lblAnzahlTiere";
            this.lblAnzahlTiere.Size = new System.Drawing.Size(239, 33);
            this.lblAnzahlTiere.TabIndex = 37;
            this.lblAnzahlTiere.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTiereAufAbgang
            // 
            this.lblTiereAufAbgang.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTiereAufAbgang.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTiereAufAbgang.ForeColor = System.Drawing.Color.White;
            this.lblTiereAufAbgang.Location = new System.Drawing.Point(256, 52);
            this.lblTiereAufAbgang.Name = "lblTiereAufAbgang";
            this.lblTiereAufAbgang.Size = new System.Drawing.Size(238, 33);
            this.lblTiereAufAbgang.TabIndex = 38;
            this.lblTiereAufAbgang.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBetriebe
            // 
            this.lblBetriebe.BackColor = System.Drawing.Color.Silver;
            this.lblBetriebe.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBetriebe.Location = new System.Drawing.Point(12, 88);
            this.lblBetriebe.Name = "lblBetriebe";
            this.lblBetriebe.Size = new System.Drawing.Size(238, 33);
            this.lblBetriebe.TabIndex = 39;
            this.lblBetriebe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNeuesTier
            // 
            this.lblNeuesTier.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblNeuesTier.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNeuesTier.ForeColor = System.Drawing.Color.Black;
            this.lblNeuesTier.Location = new System.Drawing.Point(500, 52);
            this.lblNeuesTier.Name = "lblNeuesTier";
            this.lblNeuesTier.Size = new System.Drawing.Size(170, 33);
            this.lblNeuesTier.TabIndex = 40;
            this.lblNeuesTier.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblReaktiviertesTier
            // 
            this.lblReaktiviertesTier.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblReaktiviertesTier.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReaktiviertesTier.ForeColor = System.Drawing.Color.White;
            this.lblReaktiviertesTier.Location = new System.Drawing.Point(500, 88);
            this.lblReaktiviertesTier.Name = "lblReaktiviertesTier";
            this.lblReaktiviertesTier.Size = new System.Drawing.Size(170, 33);
            this.lblReaktiviertesTier.TabIndex = 41;
            this.lblReaktiviertesTier.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdAuswertenStarten
            // 
            this.cmdAuswertenStarten.Enabled = false;
            this.cmdAuswertenStarten.Image = ((System.Drawing.Image)(resources.GetObject("cmdAuswertenStarten.Image")));
            this.cmdAuswertenStarten.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdAuswertenStarten.Location = new System.Drawing.Point(676, 52);
            this.cmdAuswertenStarten.Name = "cmdAuswertenStarten";
            this.cmdAuswertenStarten.Size = new System.Drawing.Size(168, 68);
            this.cmdAuswertenStarten.TabIndex = 43;
            this.cmdAuswertenStarten.Text = "Import der Tiere starten";
            this.cmdAuswertenStarten.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdAuswertenStarten.UseVisualStyleBackColor = true;
            this.cmdAuswertenStarten.Visible = false;
            this.cmdAuswertenStarten.Click += new System.EventHandler(this.cmdAuswertenStarten_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(857, 432);
            this.Controls.Add(this.cmdAuswertenStarten);
            this.Controls.Add(this.lblReaktiviertesTier);
            this.Controls.Add(this.lblNeuesTier);
            this.Controls.Add(this.lblBetriebe);
            this.Controls.Add(this.lblTiereAufAbgang);
            this.Controls.Add(this.lblAnzahlTiere);
            this.Controls.Add(this.lstListe);
            this.Controls.Add(this.ImportTypAnzeige);
            this.Controls.Add(this.lblStatus);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Text = "Rinderdaten importieren";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label ImportTypAnzeige;
        private System.Windows.Forms.ListBox lstListe;
        private System.Windows.Forms.Label lblAnzahlTiere;
        private System.Windows.Forms.Label lblTiereAufAbgang;
        private System.Windows.Forms.Label lblBetriebe;
        private System.Windows.Forms.Label lblNeuesTier;
        private System.Windows.Forms.Label lblReaktiviertesTier;
        private System.Windows.Forms.Button cmdAuswertenStarten;
    }
}
