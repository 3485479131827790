/*
 * Shows the program name and version, taken from the assembly's product attributes, in a fixed
 * dialog with one button that both Enter and Esc press.
 */
namespace TALTEVIO
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormAbout : Form
    {
        private Label label_Title;
        private Label label_Version;
        private Button button_Close;

        public FormAbout()
        {
            this.InitializeComponent();
            this.label_Title.Text = Application.ProductName;
            this.label_Version.Text = "Версия: " + Application.ProductVersion;
        }

        private void InitializeComponent()
        {
            this.label_Title = new Label();
            this.label_Version = new Label();
            this.button_Close = new Button();
            base.SuspendLayout();
            this.label_Title.AutoSize = true;
            this.label_Title.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0xcc);
            this.label_Title.Location = new Point(0x18, 0x18);
            this.label_Title.Name = "label_Title";
            this.label_Title.TabIndex = 0;
            this.label_Version.AutoSize = true;
            this.label_Version.Location = new Point(0x18, 0x40);
            this.label_Version.Name = "label_Version";
            this.label_Version.TabIndex = 1;
            this.button_Close.DialogResult = DialogResult.OK;
            this.button_Close.Location = new Point(0xa8, 0x70);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new Size(0x5e, 0x1c);
            this.button_Close.TabIndex = 2;
            this.button_Close.Text = "Закрыть";
            this.button_Close.UseVisualStyleBackColor = true;
            base.AcceptButton = this.button_Close;
            base.CancelButton = this.button_Close;
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x11e, 0xa0);
            base.Controls.Add(this.label_Title);
            base.Controls.Add(this.label_Version);
            base.Controls.Add(this.button_Close);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormAbout";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "О программе";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
