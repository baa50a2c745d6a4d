namespace PreiseHolen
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
            this.timer1 = new System.Windows.Forms.Timer();
            this.panEinstellungen = new System.Windows.Forms.Panel();
            this.txtRichterPasswort = new System.Windows.Forms.TextBox();
            this.txtRichterBenutzername = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblEinstellungen = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lvwListe = new System.Windows.Forms.ListView();
            this.timer2 = new System.Windows.Forms.Timer();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panEinstellungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panEinstellungen
            // 
            this.panEinstellungen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panEinstellungen.Controls.Add(this.txtRichterPasswort);
            this.panEinstellungen.Controls.Add(this.txtRichterBenutzername);
            this.panEinstellungen.Controls.Add(this.label3);
            this.panEinstellungen.Controls.Add(this.label2);
            this.panEinstellungen.Controls.Add(this.label1);
            this.panEinstellungen.Location = new System.Drawing.Point(514, 90);
            this.panEinstellungen.Name = "panEinstellungen";
            this.panEinstellungen.Size = new System.Drawing.Size(507, 73);
            this.panEinstellungen.TabIndex = 0;
            this.panEinstellungen.Visible = false;
            // 
            // txtRichterPasswort
            // 
            this.txtRichterPasswort.Location = new System.Drawing.Point(286, 35);
            this.txtRichterPasswort.MaxLength = 30;
            this.txtRichterPasswort.Name = "txtRichterPasswort";
            this.txtRichterPasswort.Size = new System.Drawing.Size(218, 23);
            this.txtRichterPasswort.TabIndex = 4;
            this.txtRichterPasswort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRichterPasswort.TextChanged += new System.EventHandler(this.txtRichterPasswort_TextChanged);
            // 
            // txtRichterBenutzername
            // 
            this.txtRichterBenutzername.Location = new System.Drawing.Point(116, 35);
            this.txtRichterBenutzername.MaxLength = 5;
            this.txtRichterBenutzername.Name = "txtRichterBenutzername";
            this.txtRichterBenutzername.Size = new System.Drawing.Size(60, 23);
            this.txtRichterBenutzername.TabIndex = 3;
            this.txtRichterBenutzername.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.label3.Location = new System.Drawing.Point(195, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 19);
            this.label3.TabIndex = 2;
            this.label3.Text = "Passwort:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.label2.Location = new System.Drawing.Point(3, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "Benutzername:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label1.Location = new System.Drawing.Point(3, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(501, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Zugangsdaten für Richter-Pharma";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEinstellungen
            // 
            this.lblEinstellungen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEinstellungen.AutoSize = true;
            this.lblEinstellungen.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEinstellungen.ForeColor = System.Drawing.Color.Black;
            this.lblEinstellungen.Location = new System.Drawing.Point(985, -8);
            this.lblEinstellungen.Name = "lblEinstellungen";
            this.lblEinstellungen.Size = new System.Drawing.Size(36, 25);
            this.lblEinstellungen.TabIndex = 14;
            this.lblEinstellungen.Text = "...";
            this.lblEinstellungen.DoubleClick += new System.EventHandler(this.lblEinstellungen_DoubleClick);
            this.lblEinstellungen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblEinstellungen_MouseUp);
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblStatus.Location = new System.Drawing.Point(531, 9);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(421, 26);
            this.lblStatus.TabIndex = 17;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lvwListe
            // 
            this.lvwListe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwListe.HideSelection = false;
            this.lvwListe.Location = new System.Drawing.Point(12, 48);
            this.lvwListe.Name = "lvwListe";
            this.lvwListe.Size = new System.Drawing.Size(1009, 230);
            this.lvwListe.TabIndex = 18;
            this.lvwListe.UseCompatibleStateImageBehavior = false;
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 5);
            this.progressBar1.MarqueeAnimationSpeed = 50;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(503, 30);
            this.progressBar1.TabIndex = 67;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1067, 554);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.panEinstellungen);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblEinstellungen);
            this.Controls.Add(this.lvwListe);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.panEinstellungen.ResumeLayout(false);
            this.panEinstellungen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panEinstellungen;
        private System.Windows.Forms.TextBox txtRichterPasswort;
        private System.Windows.Forms.TextBox txtRichterBenutzername;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblEinstellungen;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ListView lvwListe;
        private System.Windows.Forms.Timer timer2;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        public System.Windows.Forms.ProgressBar progressBar1;
    }
}
