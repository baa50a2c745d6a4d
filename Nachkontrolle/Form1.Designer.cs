using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Nachkontrolle
{
  partial class Form1
  {
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    System.Windows.Forms.Label lblStatus;
    System.Windows.Forms.Timer timer1;
    System.Windows.Forms.Label lblWochentag;
    System.Windows.Forms.Label lblDatum;
    System.Windows.Forms.Label lblKundennummer;
    System.Windows.Forms.Label lblNamen;
    System.Windows.Forms.Label lblAdresse;
    System.Windows.Forms.DataGridView dgv1;
    System.Windows.Forms.Label lblBehandlungsnummer;
    System.Windows.Forms.Label lblDiagnose;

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
      this.lblStatus = new System.Windows.Forms.Label();
      this.lblWochentag = new System.Windows.Forms.Label();
      this.lblDatum = new System.Windows.Forms.Label();
      this.lblKundennummer = new System.Windows.Forms.Label();
      this.lblNamen = new System.Windows.Forms.Label();
      this.lblAdresse = new System.Windows.Forms.Label();
      this.dgv1 = new System.Windows.Forms.DataGridView();
      this.lblBehandlungsnummer = new System.Windows.Forms.Label();
      this.lblDiagnose = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
      this.SuspendLayout();
      // 
      // timer1
      // 
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      // 
      // lblStatus
      // 
      this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lblStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
      this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lblStatus.Font = new System.Drawing.Font("Consolas", 11.25F);
      this.lblStatus.Location = new System.Drawing.Point(3, 379);
      this.lblStatus.Name = "lblStatus";
      this.lblStatus.Size = new System.Drawing.Size(560, 23);
      this.lblStatus.TabIndex = 30;
      this.lblStatus.Visible = false;
      // 
      // lblWochentag
      // 
      this.lblWochentag.BackColor = System.Drawing.Color.White;
      this.lblWochentag.Location = new System.Drawing.Point(9, 115);
      this.lblWochentag.Name = "lblWochentag";
      this.lblWochentag.Size = new System.Drawing.Size(132, 26);
      this.lblWochentag.TabIndex = 31;
      this.lblWochentag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblDatum
      // 
      this.lblDatum.BackColor = System.Drawing.Color.White;
      this.lblDatum.Location = new System.Drawing.Point(147, 115);
      this.lblDatum.Name = "lblDatum";
      this.lblDatum.Size = new System.Drawing.Size(132, 26);
      this.lblDatum.TabIndex = 32;
      this.lblDatum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblKundennummer
      // 
      this.lblKundennummer.BackColor = System.Drawing.Color.White;
      this.lblKundennummer.Location = new System.Drawing.Point(12, 9);
      this.lblKundennummer.Name = "lblKundennummer";
      this.lblKundennummer.Size = new System.Drawing.Size(63, 26);
      this.lblKundennummer.TabIndex = 33;
      this.lblKundennummer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblNamen
      // 
      this.lblNamen.BackColor = System.Drawing.Color.White;
      this.lblNamen.Location = new System.Drawing.Point(10, 45);
      this.lblNamen.Name = "lblNamen";
      this.lblNamen.Size = new System.Drawing.Size(553, 26);
      this.lblNamen.TabIndex = 34;
      this.lblNamen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblAdresse
      // 
      this.lblAdresse.BackColor = System.Drawing.Color.White;
      this.lblAdresse.Location = new System.Drawing.Point(9, 80);
      this.lblAdresse.Name = "lblAdresse";
      this.lblAdresse.Size = new System.Drawing.Size(553, 26);
      this.lblAdresse.TabIndex = 35;
      this.lblAdresse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // dgv1
      // 
      this.dgv1.AllowUserToAddRows = false;
      this.dgv1.AllowUserToDeleteRows = false;
      this.dgv1.AllowUserToResizeRows = false;
      this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dgv1.BackgroundColor = System.Drawing.Color.White;
      this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgv1.Location = new System.Drawing.Point(3, 199);
      this.dgv1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.dgv1.Name = "dgv1";
      this.dgv1.RowHeadersVisible = false;
      this.dgv1.RowHeadersWidth = 62;
      this.dgv1.RowTemplate.Height = 28;
      this.dgv1.Size = new System.Drawing.Size(559, 151);
      this.dgv1.TabIndex = 36;
      // 
      // lblBehandlungsnummer
      // 
      this.lblBehandlungsnummer.BackColor = System.Drawing.Color.White;
      this.lblBehandlungsnummer.Location = new System.Drawing.Point(430, 115);
      this.lblBehandlungsnummer.Name = "lblBehandlungsnummer";
      this.lblBehandlungsnummer.Size = new System.Drawing.Size(132, 26);
      this.lblBehandlungsnummer.TabIndex = 37;
      this.lblBehandlungsnummer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblDiagnose
      // 
      this.lblDiagnose.BackColor = System.Drawing.Color.White;
      this.lblDiagnose.Location = new System.Drawing.Point(9, 161);
      this.lblDiagnose.Name = "lblDiagnose";
      this.lblDiagnose.Size = new System.Drawing.Size(553, 26);
      this.lblDiagnose.TabIndex = 38;
      this.lblDiagnose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // Form1
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Silver;
      this.ClientSize = new System.Drawing.Size(566, 411);
      this.Controls.Add(this.lblDiagnose);
      this.Controls.Add(this.lblBehandlungsnummer);
      this.Controls.Add(this.dgv1);
      this.Controls.Add(this.lblAdresse);
      this.Controls.Add(this.lblNamen);
      this.Controls.Add(this.lblKundennummer);
      this.Controls.Add(this.lblDatum);
      this.Controls.Add(this.lblWochentag);
      this.Controls.Add(this.lblStatus);
      this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.KeyPreview = true;
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Form1";
      this.Text = "Form1";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
