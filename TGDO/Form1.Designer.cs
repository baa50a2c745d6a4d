namespace TGDO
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
            this.lblStatus = new System.Windows.Forms.Label();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.cmdUebernehmen = new System.Windows.Forms.Button();
            this.lblAuswertungsTyp = new System.Windows.Forms.Label();
            this.lblNeu = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatus.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblStatus.Location = new System.Drawing.Point(1, 366);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(992, 23);
            this.lblStatus.TabIndex = 30;
            this.lblStatus.Visible = false;
            // 
            // dgv1
            // 
            this.dgv1.AllowDrop = true;
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Location = new System.Drawing.Point(13, 67);
            this.dgv1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 62;
            this.dgv1.RowTemplate.Height = 28;
            this.dgv1.Size = new System.Drawing.Size(967, 296);
            this.dgv1.TabIndex = 31;
            this.dgv1.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgv1_DragDrop);
            this.dgv1.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgv1_DragEnter);
            // 
            // cmdUebernehmen
            // 
            this.cmdUebernehmen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmdUebernehmen.Enabled = false;
            this.cmdUebernehmen.Image = (System.Drawing.Image)resources.GetObject("cmdUebernehmen.Image");
            this.cmdUebernehmen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdUebernehmen.Location = new System.Drawing.Point(692, 11);
            this.cmdUebernehmen.Name = "cmdUebernehmen";
            this.cmdUebernehmen.Size = new System.Drawing.Size(288, 50);
            this.cmdUebernehmen.TabIndex = 38;
            this.cmdUebernehmen.Text = "Alle neuen Daten übernehmen";
            this.cmdUebernehmen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdUebernehmen.UseVisualStyleBackColor = true;
            this.cmdUebernehmen.Click += new System.EventHandler(this.cmdUebernehmen_Click);
            // 
            // lblAuswertungsTyp
            // 
            this.lblAuswertungsTyp.BackColor = System.Drawing.Color.Silver;
            this.lblAuswertungsTyp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAuswertungsTyp.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAuswertungsTyp.Location = new System.Drawing.Point(13, 11);
            this.lblAuswertungsTyp.Name = "lblAuswertungsTyp";
            this.lblAuswertungsTyp.Size = new System.Drawing.Size(368, 42);
            this.lblAuswertungsTyp.TabIndex = 39;
            this.lblAuswertungsTyp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAuswertungsTyp.Visible = false;
            // 
            // lblNeu
            // 
            this.lblNeu.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.lblNeu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNeu.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblNeu.Location = new System.Drawing.Point(387, 9);
            this.lblNeu.Name = "lblNeu";
            this.lblNeu.Size = new System.Drawing.Size(55, 42);
            this.lblNeu.TabIndex = 40;
            this.lblNeu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNeu.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(993, 398);
            this.Controls.Add(this.lblNeu);
            this.Controls.Add(this.lblAuswertungsTyp);
            this.Controls.Add(this.cmdUebernehmen);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.lblStatus);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Button cmdUebernehmen;
        private System.Windows.Forms.Label lblAuswertungsTyp;
        private System.Windows.Forms.Label lblNeu;
    }
}
