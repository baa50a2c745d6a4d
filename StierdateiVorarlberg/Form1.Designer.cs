namespace StierdateiVorarlberg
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
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.lblAlle = new System.Windows.Forms.Label();
            this.lblMaennlichGesext = new System.Windows.Forms.Label();
            this.lblWeiblichGesext = new System.Windows.Forms.Label();
            this.lblSpermVital = new System.Windows.Forms.Label();
            this.lblMultiSperm = new System.Windows.Forms.Label();
            this.cmdUebernehmen = new System.Windows.Forms.Button();
            this.lblSchonVorhanden = new System.Windows.Forms.Label();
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
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatus.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(3, 491);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(22, 0, 22, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(1429, 34);
            this.lblStatus.TabIndex = 35;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStatus.Visible = false;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Location = new System.Drawing.Point(3, 110);
            this.dgv1.Margin = new System.Windows.Forms.Padding(9, 6, 9, 6);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 62;
            this.dgv1.RowTemplate.Height = 28;
            this.dgv1.Size = new System.Drawing.Size(1429, 375);
            this.dgv1.TabIndex = 34;
            // 
            // lblAlle
            // 
            this.lblAlle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblAlle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAlle.Location = new System.Drawing.Point(3, 1);
            this.lblAlle.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAlle.Name = "lblAlle";
            this.lblAlle.Size = new System.Drawing.Size(249, 103);
            this.lblAlle.TabIndex = 37;
            this.lblAlle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAlle.Visible = false;
            // 
            // lblMaennlichGesext
            // 
            this.lblMaennlichGesext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblMaennlichGesext.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMaennlichGesext.Location = new System.Drawing.Point(262, 1);
            this.lblMaennlichGesext.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblMaennlichGesext.Name = "lblMaennlichGesext";
            this.lblMaennlichGesext.Size = new System.Drawing.Size(177, 26);
            this.lblMaennlichGesext.TabIndex = 38;
            this.lblMaennlichGesext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMaennlichGesext.Visible = false;
            // 
            // lblWeiblichGesext
            // 
            this.lblWeiblichGesext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblWeiblichGesext.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWeiblichGesext.Location = new System.Drawing.Point(262, 27);
            this.lblWeiblichGesext.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblWeiblichGesext.Name = "lblWeiblichGesext";
            this.lblWeiblichGesext.Size = new System.Drawing.Size(177, 26);
            this.lblWeiblichGesext.TabIndex = 39;
            this.lblWeiblichGesext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWeiblichGesext.Visible = false;
            // 
            // lblSpermVital
            // 
            this.lblSpermVital.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblSpermVital.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSpermVital.Location = new System.Drawing.Point(262, 53);
            this.lblSpermVital.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblSpermVital.Name = "lblSpermVital";
            this.lblSpermVital.Size = new System.Drawing.Size(177, 26);
            this.lblSpermVital.TabIndex = 40;
            this.lblSpermVital.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSpermVital.Visible = false;
            // 
            // lblMultiSperm
            // 
            this.lblMultiSperm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblMultiSperm.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMultiSperm.Location = new System.Drawing.Point(262, 78);
            this.lblMultiSperm.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblMultiSperm.Name = "lblMultiSperm";
            this.lblMultiSperm.Size = new System.Drawing.Size(177, 26);
            this.lblMultiSperm.TabIndex = 41;
            this.lblMultiSperm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMultiSperm.Visible = false;
            // 
            // cmdUebernehmen
            // 
            this.cmdUebernehmen.Enabled = false;
            this.cmdUebernehmen.Image = ((System.Drawing.Image)(resources.GetObject("cmdUebernehmen.Image")));
            this.cmdUebernehmen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdUebernehmen.Location = new System.Drawing.Point(657, 1);
            this.cmdUebernehmen.Name = "cmdUebernehmen";
            this.cmdUebernehmen.Size = new System.Drawing.Size(216, 68);
            this.cmdUebernehmen.TabIndex = 42;
            this.cmdUebernehmen.Text = "Den Inhalt der Liste übernehmen";
            this.cmdUebernehmen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdUebernehmen.UseVisualStyleBackColor = true;
            this.cmdUebernehmen.Visible = false;
            this.cmdUebernehmen.Click += new System.EventHandler(this.cmdUebernehmen_Click);
            // 
            // lblSchonVorhanden
            // 
            this.lblSchonVorhanden.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblSchonVorhanden.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSchonVorhanden.Location = new System.Drawing.Point(449, -1);
            this.lblSchonVorhanden.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblSchonVorhanden.Name = "lblSchonVorhanden";
            this.lblSchonVorhanden.Size = new System.Drawing.Size(200, 72);
            this.lblSchonVorhanden.TabIndex = 43;
            this.lblSchonVorhanden.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSchonVorhanden.Visible = false;
            // 
            // lblNeu
            // 
            this.lblNeu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblNeu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNeu.Location = new System.Drawing.Point(449, 78);
            this.lblNeu.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblNeu.Name = "lblNeu";
            this.lblNeu.Size = new System.Drawing.Size(200, 26);
            this.lblNeu.TabIndex = 44;
            this.lblNeu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNeu.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1434, 527);
            this.Controls.Add(this.lblNeu);
            this.Controls.Add(this.lblSchonVorhanden);
            this.Controls.Add(this.cmdUebernehmen);
            this.Controls.Add(this.lblMultiSperm);
            this.Controls.Add(this.lblSpermVital);
            this.Controls.Add(this.lblWeiblichGesext);
            this.Controls.Add(this.lblMaennlichGesext);
            this.Controls.Add(this.lblAlle);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.dgv1);
            this.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Label lblAlle;
        private System.Windows.Forms.Label lblMaennlichGesext;
        private System.Windows.Forms.Label lblWeiblichGesext;
        private System.Windows.Forms.Label lblSpermVital;
        private System.Windows.Forms.Label lblMultiSperm;
        private System.Windows.Forms.Button cmdUebernehmen;
        private System.Windows.Forms.Label lblSchonVorhanden;
        private System.Windows.Forms.Label lblNeu;
    }
}
