/*
 * Edits the message-window and log settings held in Prp. Load copies the current values into the
 * controls, and only OK copies them back, so Cancel leaves Prp unchanged. Nothing here writes the
 * ini file.
 */
namespace TALTEVIO
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class Frm_AlertOp : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private ComboBox CmBx_ShowLevel;
        private ComboBox CmBx_LogLevel;
        private CheckBox ChBx_UseLogFile;
        private TextBox TxBx_LogFileDir;
        private NumericUpDown NUD_LogFileLim;
        private Button B_OK;
        private Button B_Cancel;

        public Frm_AlertOp()
        {
            this.InitializeComponent();
        }

        private void B_OK_Click(object sender, EventArgs e)
        {
            Prp.AL_ShowLevel = (byte) this.CmBx_ShowLevel.SelectedIndex;
            Prp.AL_LogLevel = (byte) this.CmBx_LogLevel.SelectedIndex;
            Prp.AL_UseLogFile = this.ChBx_UseLogFile.Checked;
            Prp.AL_LogFileDir = this.TxBx_LogFileDir.Text;
            // The spinner's 1..32767 range fits short, so the cast loses nothing.
            Prp.AL_LogFileLim = (short) this.NUD_LogFileLim.Value;
        }

        private void Frm_AlertOp_Load(object sender, EventArgs e)
        {
            // The two levels must be 0..5 and AL_LogFileLim 1..32767, or these setters throw
            // ArgumentOutOfRangeException.
            this.CmBx_ShowLevel.SelectedIndex = Prp.AL_ShowLevel;
            this.CmBx_LogLevel.SelectedIndex = Prp.AL_LogLevel;
            this.ChBx_UseLogFile.Checked = Prp.AL_UseLogFile;
            this.TxBx_LogFileDir.Text = Prp.AL_LogFileDir;
            this.NUD_LogFileLim.Value = Prp.AL_LogFileLim;
        }

        private void InitializeComponent()
        {
            // Item i is message level i (Frm_Alert.ID_D .. ID_T): the lowest level let through.
            object[] levels = new object[] { "Отладка", "Информационное сообщение", "Предупреждение", "Ошибка", "Фатальная ошибка", "Текстовое сообщение" };
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.CmBx_ShowLevel = new ComboBox();
            this.CmBx_LogLevel = new ComboBox();
            this.ChBx_UseLogFile = new CheckBox();
            this.TxBx_LogFileDir = new TextBox();
            this.NUD_LogFileLim = new NumericUpDown();
            this.B_OK = new Button();
            this.B_Cancel = new Button();
            this.NUD_LogFileLim.BeginInit();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 0x10);
            this.label1.Name = "label1";
            this.label1.Text = "Показывать от уровня";
            this.CmBx_ShowLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmBx_ShowLevel.Items.AddRange(levels);
            this.CmBx_ShowLevel.Location = new Point(0xd0, 12);
            this.CmBx_ShowLevel.Name = "CmBx_ShowLevel";
            this.CmBx_ShowLevel.Size = new Size(0xf0, 0x18);
            this.CmBx_ShowLevel.TabIndex = 0;
            this.ChBx_UseLogFile.AutoSize = true;
            this.ChBx_UseLogFile.Location = new Point(12, 0x34);
            this.ChBx_UseLogFile.Name = "ChBx_UseLogFile";
            this.ChBx_UseLogFile.TabIndex = 1;
            this.ChBx_UseLogFile.Text = "Вести журнал в файле";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 0x58);
            this.label2.Name = "label2";
            this.label2.Text = "Записывать от уровня";
            this.CmBx_LogLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmBx_LogLevel.Items.AddRange(levels);
            this.CmBx_LogLevel.Location = new Point(0xd0, 0x54);
            this.CmBx_LogLevel.Name = "CmBx_LogLevel";
            this.CmBx_LogLevel.Size = new Size(0xf0, 0x18);
            this.CmBx_LogLevel.TabIndex = 2;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 0x7c);
            this.label3.Name = "label3";
            this.label3.Text = "Папка журналов";
            this.TxBx_LogFileDir.Location = new Point(0xd0, 0x78);
            this.TxBx_LogFileDir.Name = "TxBx_LogFileDir";
            this.TxBx_LogFileDir.Size = new Size(0xf0, 0x16);
            this.TxBx_LogFileDir.TabIndex = 3;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 0xa0);
            this.label4.Name = "label4";
            this.label4.Text = "Хранить журналы, дней";
            this.NUD_LogFileLim.Location = new Point(0xd0, 0x9c);
            this.NUD_LogFileLim.Maximum = new decimal(0x7fff);
            this.NUD_LogFileLim.Minimum = new decimal(1);
            this.NUD_LogFileLim.Name = "NUD_LogFileLim";
            this.NUD_LogFileLim.Size = new Size(0x50, 0x16);
            this.NUD_LogFileLim.TabIndex = 4;
            this.NUD_LogFileLim.Value = new decimal(1);
            this.B_OK.DialogResult = DialogResult.OK;
            this.B_OK.Location = new Point(0xd0, 0xcc);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new Size(0x5e, 0x1c);
            this.B_OK.TabIndex = 5;
            this.B_OK.Text = "OK";
            this.B_OK.UseVisualStyleBackColor = true;
            this.B_OK.Click += new EventHandler(this.B_OK_Click);
            this.B_Cancel.DialogResult = DialogResult.Cancel;
            this.B_Cancel.Location = new Point(0x162, 0xcc);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.Size = new Size(0x5e, 0x1c);
            this.B_Cancel.TabIndex = 6;
            this.B_Cancel.Text = "Отмена";
            this.B_Cancel.UseVisualStyleBackColor = true;
            base.AcceptButton = this.B_OK;
            base.CancelButton = this.B_Cancel;
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1cc, 0xf4);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.CmBx_ShowLevel);
            base.Controls.Add(this.ChBx_UseLogFile);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.CmBx_LogLevel);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.TxBx_LogFileDir);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.NUD_LogFileLim);
            base.Controls.Add(this.B_OK);
            base.Controls.Add(this.B_Cancel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Frm_AlertOp";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Настройка окна сообщений";
            base.Load += new EventHandler(this.Frm_AlertOp_Load);
            this.NUD_LogFileLim.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
