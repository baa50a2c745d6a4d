namespace DokPatient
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
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblPersonenID = new System.Windows.Forms.Label();
            this.lblAdresse = new System.Windows.Forms.Label();
            this.lblNamen = new System.Windows.Forms.Label();
            this.cmdDrucken = new System.Windows.Forms.Button();
            this.chkAmBildschirmUnterschreiben = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDokumente = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPatientID = new System.Windows.Forms.Label();
            this.lblPatient = new System.Windows.Forms.Label();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 61);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 18);
            this.label7.TabIndex = 11;
            this.label7.Text = "Adresse:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(16, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 18);
            this.label6.TabIndex = 10;
            this.label6.Text = "Tierbesitzer:";
            // 
            // lblPersonenID
            // 
            this.lblPersonenID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPersonenID.Location = new System.Drawing.Point(557, 18);
            this.lblPersonenID.Name = "lblPersonenID";
            this.lblPersonenID.Size = new System.Drawing.Size(86, 30);
            this.lblPersonenID.TabIndex = 9;
            this.lblPersonenID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAdresse
            // 
            this.lblAdresse.BackColor = System.Drawing.Color.LightGray;
            this.lblAdresse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAdresse.Location = new System.Drawing.Point(123, 55);
            this.lblAdresse.Name = "lblAdresse";
            this.lblAdresse.Size = new System.Drawing.Size(520, 30);
            this.lblAdresse.TabIndex = 8;
            this.lblAdresse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNamen
            // 
            this.lblNamen.BackColor = System.Drawing.Color.LightGray;
            this.lblNamen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNamen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblNamen.Location = new System.Drawing.Point(123, 18);
            this.lblNamen.Name = "lblNamen";
            this.lblNamen.Size = new System.Drawing.Size(428, 30);
            this.lblNamen.TabIndex = 7;
            this.lblNamen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdDrucken
            // 
            this.cmdDrucken.Enabled = false;
            this.cmdDrucken.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDrucken.Image = ((System.Drawing.Image)(resources.GetObject("cmdDrucken.Image")));
            this.cmdDrucken.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdDrucken.Location = new System.Drawing.Point(556, 99);
            this.cmdDrucken.Name = "cmdDrucken";
            this.cmdDrucken.Size = new System.Drawing.Size(87, 69);
            this.cmdDrucken.TabIndex = 49;
            this.cmdDrucken.Text = "   ";
            this.cmdDrucken.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdDrucken.UseVisualStyleBackColor = true;
            this.cmdDrucken.Visible = false;
            this.cmdDrucken.Click += new System.EventHandler(this.cmdDrucken_Click);
            // 
            // chkAmBildschirmUnterschreiben
            // 
            this.chkAmBildschirmUnterschreiben.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAmBildschirmUnterschreiben.AutoSize = true;
            this.chkAmBildschirmUnterschreiben.Location = new System.Drawing.Point(-333, 141);
            this.chkAmBildschirmUnterschreiben.Name = "chkAmBildschirmUnterschreiben";
            this.chkAmBildschirmUnterschreiben.Size = new System.Drawing.Size(245, 22);
            this.chkAmBildschirmUnterschreiben.TabIndex = 48;
            this.chkAmBildschirmUnterschreiben.Text = "Am Bildschirm unterschreiben";
            this.chkAmBildschirmUnterschreiben.UseVisualStyleBackColor = true;
            this.chkAmBildschirmUnterschreiben.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(42, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 18);
            this.label1.TabIndex = 47;
            this.label1.Text = "Dokument auswählen:";
            // 
            // cmbDokumente
            // 
            this.cmbDokumente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDokumente.FormattingEnabled = true;
            this.cmbDokumente.Location = new System.Drawing.Point(227, 108);
            this.cmbDokumente.Name = "cmbDokumente";
            this.cmbDokumente.Size = new System.Drawing.Size(323, 26);
            this.cmbDokumente.TabIndex = 46;
            this.cmbDokumente.SelectedIndexChanged += new System.EventHandler(this.cmbDokumente_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(16, 184);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 18);
            this.label2.TabIndex = 52;
            this.label2.Text = "Patient:";
            // 
            // lblPatientID
            // 
            this.lblPatientID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPatientID.Location = new System.Drawing.Point(557, 178);
            this.lblPatientID.Name = "lblPatientID";
            this.lblPatientID.Size = new System.Drawing.Size(86, 30);
            this.lblPatientID.TabIndex = 51;
            this.lblPatientID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPatient
            // 
            this.lblPatient.BackColor = System.Drawing.Color.LightGray;
            this.lblPatient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPatient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblPatient.Location = new System.Drawing.Point(123, 178);
            this.lblPatient.Name = "lblPatient";
            this.lblPatient.Size = new System.Drawing.Size(428, 30);
            this.lblPatient.TabIndex = 50;
            this.lblPatient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(663, 267);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblPatientID);
            this.Controls.Add(this.lblPatient);
            this.Controls.Add(this.cmdDrucken);
            this.Controls.Add(this.chkAmBildschirmUnterschreiben);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbDokumente);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblPersonenID);
            this.Controls.Add(this.lblAdresse);
            this.Controls.Add(this.lblNamen);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblPersonenID;
        private System.Windows.Forms.Label lblAdresse;
        private System.Windows.Forms.Label lblNamen;
        private System.Windows.Forms.Button cmdDrucken;
        private System.Windows.Forms.CheckBox chkAmBildschirmUnterschreiben;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbDokumente;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblPatientID;
        private System.Windows.Forms.Label lblPatient;
        private System.Drawing.Printing.PrintDocument printDocument1;
    }
}
