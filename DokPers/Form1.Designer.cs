namespace DokPers
{
    partial class Form1
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.lblNamen = new System.Windows.Forms.Label();
            this.lblAdresse = new System.Windows.Forms.Label();
            this.lblPersonenID = new System.Windows.Forms.Label();
            this.contextMenuFormulare = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.KMAufkleberMitAdresse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.KMEinwilligungAMA = new System.Windows.Forms.ToolStripMenuItem();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.panGeburtsdaten = new System.Windows.Forms.Panel();
            this.cmdSpeichern = new System.Windows.Forms.Button();
            this.txtGeburtstag2 = new System.Windows.Forms.TextBox();
            this.txtName2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtGeburtstag = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.tmrDokumentExistiert = new System.Windows.Forms.Timer(this.components);
            this.tmrWartenAufSpeichernNachUnterschrift = new System.Windows.Forms.Timer(this.components);
            this.cmbDokumente = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkAmBildschirmUnterschreiben = new System.Windows.Forms.CheckBox();
            this.cmdDrucken = new System.Windows.Forms.Button();
            this.panDrucker = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbDrucker = new System.Windows.Forms.ComboBox();
            this.printDocumentAdresseAufPickerl = new System.Drawing.Printing.PrintDocument();
            this.contextMenuFormulare.SuspendLayout();
            this.panGeburtsdaten.SuspendLayout();
            this.panDrucker.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNamen
            // 
            this.lblNamen.BackColor = System.Drawing.Color.LightGray;
            this.lblNamen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNamen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblNamen.Location = new System.Drawing.Point(88, 41);
            this.lblNamen.Name = "lblNamen";
            this.lblNamen.Size = new System.Drawing.Size(428, 30);
            this.lblNamen.TabIndex = 0;
            this.lblNamen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAdresse
            // 
            this.lblAdresse.BackColor = System.Drawing.Color.LightGray;
            this.lblAdresse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAdresse.Location = new System.Drawing.Point(89, 78);
            this.lblAdresse.Name = "lblAdresse";
            this.lblAdresse.Size = new System.Drawing.Size(520, 30);
            this.lblAdresse.TabIndex = 1;
            this.lblAdresse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPersonenID
            // 
            this.lblPersonenID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPersonenID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPersonenID.Location = new System.Drawing.Point(522, 41);
            this.lblPersonenID.Name = "lblPersonenID";
            this.lblPersonenID.Size = new System.Drawing.Size(86, 30);
            this.lblPersonenID.TabIndex = 2;
            this.lblPersonenID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // contextMenuFormulare
            // 
            this.contextMenuFormulare.BackColor = System.Drawing.Color.Yellow;
            this.contextMenuFormulare.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuFormulare.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuFormulare.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.KMAufkleberMitAdresse,
            this.toolStripSeparator1,
            this.KMEinwilligungAMA});
            this.contextMenuFormulare.Name = "contextMenuFormulare";
            this.contextMenuFormulare.Size = new System.Drawing.Size(367, 54);
            // 
            // KMAufkleberMitAdresse
            // 
            this.KMAufkleberMitAdresse.Enabled = false;
            this.KMAufkleberMitAdresse.Name = "KMAufkleberMitAdresse";
            this.KMAufkleberMitAdresse.Size = new System.Drawing.Size(366, 22);
            this.KMAufkleberMitAdresse.Text = "Aufkleber mit Adresse";
            this.KMAufkleberMitAdresse.Click += new System.EventHandler(this.KMAufkleberMitAdresse_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(363, 6);
            // 
            // KMEinwilligungAMA
            // 
            this.KMEinwilligungAMA.Name = "KMEinwilligungAMA";
            this.KMEinwilligungAMA.Size = new System.Drawing.Size(366, 22);
            this.KMEinwilligungAMA.Text = "Einwilligungserklärung AMA Rinderdaten";
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // panGeburtsdaten
            // 
            this.panGeburtsdaten.Controls.Add(this.cmdSpeichern);
            this.panGeburtsdaten.Controls.Add(this.txtGeburtstag2);
            this.panGeburtsdaten.Controls.Add(this.txtName2);
            this.panGeburtsdaten.Controls.Add(this.label4);
            this.panGeburtsdaten.Controls.Add(this.label5);
            this.panGeburtsdaten.Controls.Add(this.txtGeburtstag);
            this.panGeburtsdaten.Controls.Add(this.txtName);
            this.panGeburtsdaten.Controls.Add(this.label3);
            this.panGeburtsdaten.Controls.Add(this.label2);
            this.panGeburtsdaten.Location = new System.Drawing.Point(6, 186);
            this.panGeburtsdaten.Name = "panGeburtsdaten";
            this.panGeburtsdaten.Size = new System.Drawing.Size(602, 101);
            this.panGeburtsdaten.TabIndex = 4;
            // 
            // cmdSpeichern
            // 
            this.cmdSpeichern.BackColor = System.Drawing.Color.LightSteelBlue;
            this.cmdSpeichern.Enabled = false;
            this.cmdSpeichern.FlatAppearance.BorderSize = 0;
            this.cmdSpeichern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSpeichern.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSpeichern.Image = ((System.Drawing.Image)(resources.GetObject("cmdSpeichern.Image")));
            this.cmdSpeichern.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdSpeichern.Location = new System.Drawing.Point(264, 5);
            this.cmdSpeichern.Name = "cmdSpeichern";
            this.cmdSpeichern.Size = new System.Drawing.Size(86, 84);
            this.cmdSpeichern.TabIndex = 42;
            this.cmdSpeichern.Text = "F5-&Speichern";
            this.cmdSpeichern.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdSpeichern.UseVisualStyleBackColor = false;
            this.cmdSpeichern.Visible = false;
            this.cmdSpeichern.Click += new System.EventHandler(this.cmdSpeichern_Click);
            // 
            // txtGeburtstag2
            // 
            this.txtGeburtstag2.Location = new System.Drawing.Point(483, 47);
            this.txtGeburtstag2.MaxLength = 10;
            this.txtGeburtstag2.Name = "txtGeburtstag2";
            this.txtGeburtstag2.Size = new System.Drawing.Size(114, 26);
            this.txtGeburtstag2.TabIndex = 7;
            this.txtGeburtstag2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtGeburtstag2.TextChanged += new System.EventHandler(this.txtGeburtstag2_TextChanged);
            this.txtGeburtstag2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtGeburtstag2_KeyUp);
            this.txtGeburtstag2.Leave += new System.EventHandler(this.txtGeburtstag2_Leave);
            // 
            // txtName2
            // 
            this.txtName2.Location = new System.Drawing.Point(421, 15);
            this.txtName2.MaxLength = 50;
            this.txtName2.Name = "txtName2";
            this.txtName2.Size = new System.Drawing.Size(176, 26);
            this.txtName2.TabIndex = 6;
            this.txtName2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtName2.TextChanged += new System.EventHandler(this.txtName2_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(356, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(122, 18);
            this.label4.TabIndex = 5;
            this.label4.Text = "Geburtsdatum:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(356, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 18);
            this.label5.TabIndex = 4;
            this.label5.Text = "Name:";
            // 
            // txtGeburtstag
            // 
            this.txtGeburtstag.Location = new System.Drawing.Point(145, 49);
            this.txtGeburtstag.MaxLength = 10;
            this.txtGeburtstag.Name = "txtGeburtstag";
            this.txtGeburtstag.Size = new System.Drawing.Size(114, 26);
            this.txtGeburtstag.TabIndex = 3;
            this.txtGeburtstag.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtGeburtstag.TextChanged += new System.EventHandler(this.txtGeburtstag_TextChanged);
            this.txtGeburtstag.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtGeburtstag_KeyUp);
            this.txtGeburtstag.Leave += new System.EventHandler(this.txtGeburtstag_Leave);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(82, 15);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(176, 26);
            this.txtName.TabIndex = 2;
            this.txtName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(122, 18);
            this.label3.TabIndex = 1;
            this.label3.Text = "Geburtsdatum:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "Name:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(8, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 18);
            this.label6.TabIndex = 5;
            this.label6.Text = "Name:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 84);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 18);
            this.label7.TabIndex = 6;
            this.label7.Text = "Adresse:";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatus.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(11, -38);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(595, 23);
            this.lblStatus.TabIndex = 30;
            this.lblStatus.Visible = false;
            // 
            // tmrDokumentExistiert
            // 
            this.tmrDokumentExistiert.Interval = 250;
            this.tmrDokumentExistiert.Tick += new System.EventHandler(this.tmrDokumentExistiert_Tick);
            // 
            // tmrWartenAufSpeichernNachUnterschrift
            // 
            this.tmrWartenAufSpeichernNachUnterschrift.Interval = 250;
            this.tmrWartenAufSpeichernNachUnterschrift.Tick += new System.EventHandler(this.tmrWartenAufSpeichernNachUnterschrift_Tick);
            // 
            // cmbDokumente
            // 
            this.cmbDokumente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDokumente.FormattingEnabled = true;
            this.cmbDokumente.Location = new System.Drawing.Point(193, 120);
            this.cmbDokumente.Name = "cmbDokumente";
            this.cmbDokumente.Size = new System.Drawing.Size(323, 26);
            this.cmbDokumente.TabIndex = 32;
            this.cmbDokumente.SelectedIndexChanged += new System.EventHandler(this.cmbDokumente_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 123);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 18);
            this.label1.TabIndex = 33;
            this.label1.Text = "Dokument auswählen:";
            // 
            // chkAmBildschirmUnterschreiben
            // 
            this.chkAmBildschirmUnterschreiben.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAmBildschirmUnterschreiben.AutoSize = true;
            this.chkAmBildschirmUnterschreiben.Location = new System.Drawing.Point(193, 156);
            this.chkAmBildschirmUnterschreiben.Name = "chkAmBildschirmUnterschreiben";
            this.chkAmBildschirmUnterschreiben.Size = new System.Drawing.Size(245, 22);
            this.chkAmBildschirmUnterschreiben.TabIndex = 44;
            this.chkAmBildschirmUnterschreiben.Text = "Am Bildschirm unterschreiben";
            this.chkAmBildschirmUnterschreiben.UseVisualStyleBackColor = true;
            this.chkAmBildschirmUnterschreiben.CheckedChanged += new System.EventHandler(this.chkAmBildschirmUnterschreiben_CheckedChanged);
            this.chkAmBildschirmUnterschreiben.Visible = false;
            // 
            // cmdDrucken
            // 
            this.cmdDrucken.Enabled = false;
            this.cmdDrucken.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDrucken.Image = ((System.Drawing.Image)(resources.GetObject("cmdDrucken.Image")));
            this.cmdDrucken.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdDrucken.Location = new System.Drawing.Point(522, 111);
            this.cmdDrucken.Name = "cmdDrucken";
            this.cmdDrucken.Size = new System.Drawing.Size(87, 69);
            this.cmdDrucken.TabIndex = 45;
            this.cmdDrucken.Text = "F3-&Drucken";
            this.cmdDrucken.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdDrucken.UseVisualStyleBackColor = true;
            this.cmdDrucken.Visible = false;
            this.cmdDrucken.Click += new System.EventHandler(this.cmdDrucken_Click);
            // 
            // panDrucker
            // 
            this.panDrucker.Controls.Add(this.label8);
            this.panDrucker.Controls.Add(this.cmbDrucker);
            this.panDrucker.Location = new System.Drawing.Point(6, 302);
            this.panDrucker.Name = "panDrucker";
            this.panDrucker.Size = new System.Drawing.Size(415, 47);
            this.panDrucker.TabIndex = 46;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(73, 18);
            this.label8.TabIndex = 34;
            this.label8.Text = "Drucker:";
            // 
            // cmbDrucker
            // 
            this.cmbDrucker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDrucker.FormattingEnabled = true;
            this.cmbDrucker.Location = new System.Drawing.Point(82, 8);
            this.cmbDrucker.Name = "cmbDrucker";
            this.cmbDrucker.Size = new System.Drawing.Size(323, 26);
            this.cmbDrucker.TabIndex = 33;
            // 
            // printDocumentAdresseAufPickerl
            // 
            this.printDocumentAdresseAufPickerl.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocumentAdresseAufPickerl_PrintPage);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PeachPuff;
            this.ClientSize = new System.Drawing.Size(614, 361);
            this.ContextMenuStrip = this.contextMenuFormulare;
            this.Controls.Add(this.panDrucker);
            this.Controls.Add(this.cmdDrucken);
            this.Controls.Add(this.chkAmBildschirmUnterschreiben);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbDokumente);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panGeburtsdaten);
            this.Controls.Add(this.lblPersonenID);
            this.Controls.Add(this.lblAdresse);
            this.Controls.Add(this.lblNamen);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.contextMenuFormulare.ResumeLayout(false);
            this.panGeburtsdaten.ResumeLayout(false);
            this.panGeburtsdaten.PerformLayout();
            this.panDrucker.ResumeLayout(false);
            this.panDrucker.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblNamen;
        private System.Windows.Forms.Label lblAdresse;
        private System.Windows.Forms.Label lblPersonenID;
        private System.Windows.Forms.ContextMenuStrip contextMenuFormulare;
        private System.Windows.Forms.ToolStripMenuItem KMAufkleberMitAdresse;
        private System.Windows.Forms.ToolStripMenuItem KMEinwilligungAMA;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Panel panGeburtsdaten;
        private System.Windows.Forms.TextBox txtGeburtstag2;
        private System.Windows.Forms.TextBox txtName2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtGeburtstag;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button cmdSpeichern;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Timer tmrDokumentExistiert;
        private System.Windows.Forms.Timer tmrWartenAufSpeichernNachUnterschrift;
        private System.Windows.Forms.ComboBox cmbDokumente;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkAmBildschirmUnterschreiben;
        private System.Windows.Forms.Button cmdDrucken;
        private System.Windows.Forms.Panel panDrucker;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbDrucker;
        private System.Drawing.Printing.PrintDocument printDocumentAdresseAufPickerl;
    }
}
