namespace DokFuerKunden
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.AuflistenTimer = new System.Windows.Forms.Timer(this.components);
            this.lblStatus = new System.Windows.Forms.Label();
            this.cmdFertig = new System.Windows.Forms.Button();
            this.lblEinstellungen = new System.Windows.Forms.Label();
            this.lblStatusInternet = new System.Windows.Forms.Label();
            this.cmdAktualisieren = new System.Windows.Forms.Button();
            this.frmEinstellungen = new System.Windows.Forms.Panel();
            this.txtNachricht = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBetreff = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.tmrWartenAufEMail = new System.Windows.Forms.Timer(this.components);
            this.trmUebergebeneDateiDrucken = new System.Windows.Forms.Timer(this.components);
            this.panTasten = new System.Windows.Forms.Panel();
            this.lblUebergebeneDatei = new System.Windows.Forms.Label();
            this.cmdAbbrechen = new System.Windows.Forms.Button();
            this.cmdMail = new System.Windows.Forms.Button();
            this.cmdDrucken = new System.Windows.Forms.Button();
            this.cmdArchivieren = new System.Windows.Forms.Button();
            this.lblF1 = new System.Windows.Forms.Label();
            this.tmrDokumentInsArchiv = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.frmEinstellungen.SuspendLayout();
            this.panTasten.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 23);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 62;
            this.dataGridView1.RowTemplate.Height = 28;
            this.dataGridView1.Size = new System.Drawing.Size(769, 238);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseUp);
            this.dataGridView1.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_RowHeaderMouseDoubleClick);
            this.dataGridView1.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridView1_RowsRemoved);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            // 
            // AuflistenTimer
            // 
            this.AuflistenTimer.Interval = 1000;
            this.AuflistenTimer.Tick += new System.EventHandler(this.AuflistenTimer_Tick);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(9, 295);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(539, 26);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStatus.Click += new System.EventHandler(this.lblStatus_Click);
            // 
            // cmdFertig
            // 
            this.cmdFertig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFertig.Enabled = false;
            this.cmdFertig.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdFertig.Image = ((System.Drawing.Image)(resources.GetObject("cmdFertig.Image")));
            this.cmdFertig.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdFertig.Location = new System.Drawing.Point(700, 265);
            this.cmdFertig.Margin = new System.Windows.Forms.Padding(2);
            this.cmdFertig.Name = "cmdFertig";
            this.cmdFertig.Size = new System.Drawing.Size(69, 64);
            this.cmdFertig.TabIndex = 2;
            this.cmdFertig.Text = "Fertig";
            this.cmdFertig.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdFertig.UseVisualStyleBackColor = true;
            this.cmdFertig.Click += new System.EventHandler(this.cmdFertig_Click);
            // 
            // lblEinstellungen
            // 
            this.lblEinstellungen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEinstellungen.AutoSize = true;
            this.lblEinstellungen.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEinstellungen.ForeColor = System.Drawing.Color.Black;
            this.lblEinstellungen.Location = new System.Drawing.Point(730, -8);
            this.lblEinstellungen.Name = "lblEinstellungen";
            this.lblEinstellungen.Size = new System.Drawing.Size(36, 25);
            this.lblEinstellungen.TabIndex = 6;
            this.lblEinstellungen.Text = "...";
            this.lblEinstellungen.DoubleClick += new System.EventHandler(this.lblEinstellungen_DoubleClick);
            this.lblEinstellungen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblEinstellungen_MouseUp);
            // 
            // lblStatusInternet
            // 
            this.lblStatusInternet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatusInternet.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusInternet.Location = new System.Drawing.Point(9, 266);
            this.lblStatusInternet.Name = "lblStatusInternet";
            this.lblStatusInternet.Size = new System.Drawing.Size(539, 26);
            this.lblStatusInternet.TabIndex = 7;
            this.lblStatusInternet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdAktualisieren
            // 
            this.cmdAktualisieren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAktualisieren.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAktualisieren.Image = ((System.Drawing.Image)(resources.GetObject("cmdAktualisieren.Image")));
            this.cmdAktualisieren.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdAktualisieren.Location = new System.Drawing.Point(627, 265);
            this.cmdAktualisieren.Margin = new System.Windows.Forms.Padding(2);
            this.cmdAktualisieren.Name = "cmdAktualisieren";
            this.cmdAktualisieren.Size = new System.Drawing.Size(69, 64);
            this.cmdAktualisieren.TabIndex = 8;
            this.cmdAktualisieren.Text = "Aktuell";
            this.cmdAktualisieren.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdAktualisieren.UseVisualStyleBackColor = true;
            this.cmdAktualisieren.Click += new System.EventHandler(this.cmdAktualisieren_Click);
            // 
            // frmEinstellungen
            // 
            this.frmEinstellungen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.frmEinstellungen.Controls.Add(this.txtNachricht);
            this.frmEinstellungen.Controls.Add(this.label2);
            this.frmEinstellungen.Controls.Add(this.txtBetreff);
            this.frmEinstellungen.Controls.Add(this.label1);
            this.frmEinstellungen.Controls.Add(this.button1);
            this.frmEinstellungen.Controls.Add(this.label4);
            this.frmEinstellungen.Controls.Add(this.lblVersion);
            this.frmEinstellungen.Location = new System.Drawing.Point(351, 23);
            this.frmEinstellungen.Name = "frmEinstellungen";
            this.frmEinstellungen.Size = new System.Drawing.Size(406, 221);
            this.frmEinstellungen.TabIndex = 9;
            this.frmEinstellungen.Visible = false;
            // 
            // txtNachricht
            // 
            this.txtNachricht.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNachricht.Location = new System.Drawing.Point(94, 46);
            this.txtNachricht.Multiline = true;
            this.txtNachricht.Name = "txtNachricht";
            this.txtNachricht.Size = new System.Drawing.Size(298, 94);
            this.txtNachricht.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 16);
            this.label2.TabIndex = 12;
            this.label2.Text = "Nachricht:";
            // 
            // txtBetreff
            // 
            this.txtBetreff.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBetreff.Location = new System.Drawing.Point(94, 12);
            this.txtBetreff.Name = "txtBetreff";
            this.txtBetreff.Size = new System.Drawing.Size(298, 23);
            this.txtBetreff.TabIndex = 11;
            this.txtBetreff.TextChanged += new System.EventHandler(this.txtBetreff_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 16);
            this.label1.TabIndex = 10;
            this.label1.Text = "Betreff:";
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(94, 146);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(298, 30);
            this.button1.TabIndex = 9;
            this.button1.Text = "E-Mail-Funktion testen";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(-26, 179);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(456, 22);
            this.label4.TabIndex = 8;
            this.label4.Text = "Programmiert von softwarehaus.example";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblVersion.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.Black;
            this.lblVersion.Location = new System.Drawing.Point(-23, 201);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(453, 20);
            this.lblVersion.TabIndex = 7;
            this.lblVersion.Text = "lblVersion";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmrWartenAufEMail
            // 
            this.tmrWartenAufEMail.Interval = 200;
            this.tmrWartenAufEMail.Tick += new System.EventHandler(this.tmrWartenAufEMail_Tick);
            // 
            // trmUebergebeneDateiDrucken
            // 
            this.trmUebergebeneDateiDrucken.Interval = 200;
            this.trmUebergebeneDateiDrucken.Tick += new System.EventHandler(this.trmUebergebeneDateiDrucken_Tick);
            // 
            // panTasten
            // 
            this.panTasten.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.panTasten.Controls.Add(this.lblUebergebeneDatei);
            this.panTasten.Controls.Add(this.cmdAbbrechen);
            this.panTasten.Controls.Add(this.cmdMail);
            this.panTasten.Controls.Add(this.cmdDrucken);
            this.panTasten.Location = new System.Drawing.Point(23, 96);
            this.panTasten.Name = "panTasten";
            this.panTasten.Size = new System.Drawing.Size(663, 145);
            this.panTasten.TabIndex = 10;
            this.panTasten.Visible = false;
            // 
            // lblUebergebeneDatei
            // 
            this.lblUebergebeneDatei.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblUebergebeneDatei.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUebergebeneDatei.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUebergebeneDatei.Location = new System.Drawing.Point(21, 15);
            this.lblUebergebeneDatei.Name = "lblUebergebeneDatei";
            this.lblUebergebeneDatei.Size = new System.Drawing.Size(622, 29);
            this.lblUebergebeneDatei.TabIndex = 3;
            // 
            // cmdAbbrechen
            // 
            this.cmdAbbrechen.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAbbrechen.Location = new System.Drawing.Point(479, 48);
            this.cmdAbbrechen.Name = "cmdAbbrechen";
            this.cmdAbbrechen.Size = new System.Drawing.Size(164, 80);
            this.cmdAbbrechen.TabIndex = 2;
            this.cmdAbbrechen.Text = "Abbrechen";
            this.cmdAbbrechen.UseVisualStyleBackColor = true;
            this.cmdAbbrechen.Click += new System.EventHandler(this.cmdAbbrechen_Click);
            // 
            // cmdMail
            // 
            this.cmdMail.Enabled = false;
            this.cmdMail.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdMail.Location = new System.Drawing.Point(249, 47);
            this.cmdMail.Name = "cmdMail";
            this.cmdMail.Size = new System.Drawing.Size(224, 80);
            this.cmdMail.TabIndex = 1;
            this.cmdMail.Text = "E-Mail";
            this.cmdMail.UseVisualStyleBackColor = true;
            this.cmdMail.Click += new System.EventHandler(this.cmdMail_Click);
            // 
            // cmdDrucken
            // 
            this.cmdDrucken.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDrucken.Location = new System.Drawing.Point(19, 47);
            this.cmdDrucken.Name = "cmdDrucken";
            this.cmdDrucken.Size = new System.Drawing.Size(224, 80);
            this.cmdDrucken.TabIndex = 0;
            this.cmdDrucken.Text = "Drucken";
            this.cmdDrucken.UseVisualStyleBackColor = true;
            this.cmdDrucken.Click += new System.EventHandler(this.cmdDrucken_Click);
            // 
            // cmdArchivieren
            // 
            this.cmdArchivieren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdArchivieren.Enabled = false;
            this.cmdArchivieren.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdArchivieren.Image = ((System.Drawing.Image)(resources.GetObject("cmdArchivieren.Image")));
            this.cmdArchivieren.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdArchivieren.Location = new System.Drawing.Point(553, 265);
            this.cmdArchivieren.Margin = new System.Windows.Forms.Padding(2);
            this.cmdArchivieren.Name = "cmdArchivieren";
            this.cmdArchivieren.Size = new System.Drawing.Size(69, 64);
            this.cmdArchivieren.TabIndex = 11;
            this.cmdArchivieren.Text = "Ablegen";
            this.cmdArchivieren.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdArchivieren.UseVisualStyleBackColor = true;
            this.cmdArchivieren.Click += new System.EventHandler(this.cmdArchivieren_Click);
            // 
            // lblF1
            // 
            this.lblF1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblF1.AutoSize = true;
            this.lblF1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblF1.ForeColor = System.Drawing.Color.Black;
            this.lblF1.Location = new System.Drawing.Point(658, 6);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new System.Drawing.Size(66, 14);
            this.lblF1.TabIndex = 12;
            this.lblF1.Text = "F1 = Hilfe";
            // 
            // tmrDokumentInsArchiv
            // 
            this.tmrDokumentInsArchiv.Interval = 10000;
            this.tmrDokumentInsArchiv.Tick += new System.EventHandler(this.tmrDokumentInsArchiv_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(769, 330);
            this.Controls.Add(this.frmEinstellungen);
            this.Controls.Add(this.cmdArchivieren);
            this.Controls.Add(this.panTasten);
            this.Controls.Add(this.cmdAktualisieren);
            this.Controls.Add(this.lblStatusInternet);
            this.Controls.Add(this.lblEinstellungen);
            this.Controls.Add(this.cmdFertig);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.lblF1);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "Form1";
            this.Text = "Dokumente für Kunden";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.frmEinstellungen.ResumeLayout(false);
            this.frmEinstellungen.PerformLayout();
            this.panTasten.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Timer AuflistenTimer;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button cmdFertig;
        private System.Windows.Forms.Label lblEinstellungen;
        private System.Windows.Forms.Label lblStatusInternet;
        private System.Windows.Forms.Button cmdAktualisieren;
        private System.Windows.Forms.Panel frmEinstellungen;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.TextBox txtNachricht;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBetreff;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer tmrWartenAufEMail;
        private System.Windows.Forms.Timer trmUebergebeneDateiDrucken;
        private System.Windows.Forms.Panel panTasten;
        private System.Windows.Forms.Button cmdAbbrechen;
        private System.Windows.Forms.Button cmdMail;
        private System.Windows.Forms.Button cmdDrucken;
        private System.Windows.Forms.Label lblUebergebeneDatei;
        private System.Windows.Forms.Button cmdArchivieren;
        private System.Windows.Forms.Label lblF1;
        private System.Windows.Forms.Timer tmrDokumentInsArchiv;
    }
}
