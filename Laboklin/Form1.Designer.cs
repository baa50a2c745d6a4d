namespace Laboklin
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
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tmrBeenden = new System.Windows.Forms.Timer(this.components);
            this.lblStatus = new System.Windows.Forms.Label();
            this.panEinstellungen = new System.Windows.Forms.Panel();
            this.txtPasswort = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBenutzername = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblEinstellungen = new System.Windows.Forms.Label();
            this.dgvBefunde = new System.Windows.Forms.DataGridView();
            this.txtBefund = new System.Windows.Forms.TextBox();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.label1 = new System.Windows.Forms.Label();
            this.panEinstellungen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBefunde)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tmrBeenden
            // 
            this.tmrBeenden.Tick += new System.EventHandler(this.tmrBeenden_Tick);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatus.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(12, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(863, 39);
            this.lblStatus.TabIndex = 24;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStatus.Visible = false;
            // 
            // panEinstellungen
            // 
            this.panEinstellungen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panEinstellungen.Controls.Add(this.label1);
            this.panEinstellungen.Controls.Add(this.txtPasswort);
            this.panEinstellungen.Controls.Add(this.label3);
            this.panEinstellungen.Controls.Add(this.txtBenutzername);
            this.panEinstellungen.Controls.Add(this.label2);
            this.panEinstellungen.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panEinstellungen.Location = new System.Drawing.Point(454, 473);
            this.panEinstellungen.Margin = new System.Windows.Forms.Padding(4);
            this.panEinstellungen.Name = "panEinstellungen";
            this.panEinstellungen.Size = new System.Drawing.Size(628, 124);
            this.panEinstellungen.TabIndex = 26;
            this.panEinstellungen.Visible = false;
            // 
            // txtPasswort
            // 
            this.txtPasswort.Location = new System.Drawing.Point(222, 49);
            this.txtPasswort.Margin = new System.Windows.Forms.Padding(4);
            this.txtPasswort.Name = "txtPasswort";
            this.txtPasswort.Size = new System.Drawing.Size(378, 26);
            this.txtPasswort.TabIndex = 4;
            this.txtPasswort.TextChanged += new System.EventHandler(this.txtPasswort_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 49);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 18);
            this.label3.TabIndex = 3;
            this.label3.Text = "Passwort:";
            // 
            // txtBenutzername
            // 
            this.txtBenutzername.Location = new System.Drawing.Point(222, 15);
            this.txtBenutzername.Margin = new System.Windows.Forms.Padding(4);
            this.txtBenutzername.Name = "txtBenutzername";
            this.txtBenutzername.Size = new System.Drawing.Size(378, 26);
            this.txtBenutzername.TabIndex = 2;
            this.txtBenutzername.TextChanged += new System.EventHandler(this.txtBenutzername_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 16);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "Benutzername:";
            // 
            // lblEinstellungen
            // 
            this.lblEinstellungen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEinstellungen.AutoSize = true;
            this.lblEinstellungen.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEinstellungen.ForeColor = System.Drawing.Color.Black;
            this.lblEinstellungen.Location = new System.Drawing.Point(882, 9);
            this.lblEinstellungen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEinstellungen.Name = "lblEinstellungen";
            this.lblEinstellungen.Size = new System.Drawing.Size(36, 25);
            this.lblEinstellungen.TabIndex = 27;
            this.lblEinstellungen.Text = "...";
            this.lblEinstellungen.DoubleClick += new System.EventHandler(this.lblEinstellungen_DoubleClick);
            this.lblEinstellungen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblEinstellungen_MouseUp);
            // 
            // dgvBefunde
            // 
            this.dgvBefunde.AllowUserToAddRows = false;
            this.dgvBefunde.AllowUserToDeleteRows = false;
            this.dgvBefunde.AllowUserToResizeRows = false;
            this.dgvBefunde.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvBefunde.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBefunde.Location = new System.Drawing.Point(12, 53);
            this.dgvBefunde.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgvBefunde.Name = "dgvBefunde";
            this.dgvBefunde.RowHeadersVisible = false;
            this.dgvBefunde.RowHeadersWidth = 62;
            this.dgvBefunde.RowTemplate.Height = 28;
            this.dgvBefunde.Size = new System.Drawing.Size(918, 342);
            this.dgvBefunde.TabIndex = 28;
            this.dgvBefunde.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBefunde_CellClick);
            // 
            // txtBefund
            // 
            this.txtBefund.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBefund.Location = new System.Drawing.Point(12, 401);
            this.txtBefund.Multiline = true;
            this.txtBefund.Name = "txtBefund";
            this.txtBefund.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBefund.Size = new System.Drawing.Size(918, 142);
            this.txtBefund.TabIndex = 30;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(22, 87);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(526, 18);
            this.label1.TabIndex = 5;
            this.label1.Text = "Nach dem Ändern der Zugangsdaten bitte diese Funktion neu starten!";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(942, 545);
            this.Controls.Add(this.panEinstellungen);
            this.Controls.Add(this.txtBefund);
            this.Controls.Add(this.dgvBefunde);
            this.Controls.Add(this.lblEinstellungen);
            this.Controls.Add(this.lblStatus);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Text = "Form1";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.panEinstellungen.ResumeLayout(false);
            this.panEinstellungen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBefunde)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer tmrBeenden;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Panel panEinstellungen;
        private System.Windows.Forms.TextBox txtPasswort;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBenutzername;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblEinstellungen;
        private System.Windows.Forms.DataGridView dgvBefunde;
        private System.Windows.Forms.TextBox txtBefund;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Label label1;
    }

}
