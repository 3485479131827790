/*
 * Shows a topmost wait box with no control box, whose caption and message are copied from
 * Prp.HeadFrm and Prp.TextFrm when it loads.
 */
namespace TALTEVIO
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmPrDoc : Form
    {
        private Label label_Text;
        private Button button_Cancel;

        public FrmPrDoc()
        {
            this.InitializeComponent();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // The form stays open: the button has no DialogResult, and this only raises the flag.
            Prp.AbortLoadFlg = true;
        }

        private void FrmPrDoc_Load(object sender, EventArgs e)
        {
            this.Text = Prp.HeadFrm;
            this.label_Text.Text = Prp.TextFrm;
        }

        private void InitializeComponent()
        {
            this.label_Text = new Label();
            this.button_Cancel = new Button();
            base.SuspendLayout();
            this.label_Text.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.label_Text.Location = new Point(0x18, 0x18);
            this.label_Text.Name = "label_Text";
            this.label_Text.Size = new Size(0x140, 0x48);
            this.label_Text.TabIndex = 0;
            this.label_Text.TextAlign = ContentAlignment.MiddleCenter;
            this.button_Cancel.Location = new Point(0x8b, 0x70);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(0x5e, 0x1c);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "Отмена";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x170, 0xa0);
            base.ControlBox = false;
            base.Controls.Add(this.label_Text);
            base.Controls.Add(this.button_Cancel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "FrmPrDoc";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TopMost = true;
            base.Load += new EventHandler(this.FrmPrDoc_Load);
            base.ResumeLayout(false);
        }
    }
}
