/*
 * Modal dialog that shows a question and takes a multi-line reason. OK and Abbrechen close it with
 * DialogResult.OK or Cancel, and Enter or Escape press those buttons.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Inventur
{
    /// <summary>
    /// Dialog für die Begründung einer Bestandsänderung: zeigt die Frage, nimmt die Begründung auf, OK oder Abbrechen.
    /// </summary>
    public class Form2 : Form
    {
        private Label lblFrage;
        /// <summary>
        /// Public so the caller can read the entered reason after ShowDialog returns.
        /// </summary>
        public TextBox txtBegruendung;
        private Button cmdOK;
        private Button cmdAbbrechen;

        public string FrageText
        {
            set
            {
                lblFrage.Text = value;
            }
        }

        public Form2()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblFrage = new Label();
            this.txtBegruendung = new TextBox();
            this.cmdOK = new Button();
            this.cmdAbbrechen = new Button();
            base.SuspendLayout();
            lblFrage.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblFrage.Location = new Point(12, 9);
            lblFrage.Name = "lblFrage";
            lblFrage.Size = new Size(460, 50);
            txtBegruendung.BackColor = Color.FromArgb(192, 255, 192);
            txtBegruendung.Font = new Font("Verdana", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtBegruendung.Location = new Point(12, 62);
            txtBegruendung.Multiline = true;
            txtBegruendung.Name = "txtBegruendung";
            txtBegruendung.Size = new Size(460, 83);
            txtBegruendung.TabIndex = 0;
            cmdOK.DialogResult = DialogResult.OK;
            cmdOK.Location = new Point(286, 156);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(90, 30);
            cmdOK.TabIndex = 1;
            cmdOK.Text = "OK";
            cmdAbbrechen.DialogResult = DialogResult.Cancel;
            cmdAbbrechen.Location = new Point(382, 156);
            cmdAbbrechen.Name = "cmdAbbrechen";
            cmdAbbrechen.Size = new Size(90, 30);
            cmdAbbrechen.TabIndex = 2;
            cmdAbbrechen.Text = "Abbrechen";
            base.AcceptButton = cmdOK;
            base.CancelButton = cmdAbbrechen;
            base.ClientSize = new Size(484, 198);
            base.Controls.Add(this.lblFrage);
            base.Controls.Add(this.txtBegruendung);
            base.Controls.Add(this.cmdOK);
            base.Controls.Add(this.cmdAbbrechen);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Form2";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Begründung";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
