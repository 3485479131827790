using System;
using System.Media;
using System.Drawing.Printing; // Свойства принтера
using System.Drawing.Text; // Свойства шрифтов
using System.Windows.Forms;

namespace TALTEVIO
{
    public partial class Form1
    {
        private void InitializeComponentPart2()
        {
            // 
            // CmBx_BLT_TopPoz
            // 
            this.CmBx_BLT_TopPoz.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CmBx_BLT_TopPoz.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CmBx_BLT_TopPoz.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CmBx_BLT_TopPoz.FormattingEnabled = true;
            this.CmBx_BLT_TopPoz.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmBx_BLT_TopPoz.Items.AddRange(new object[] {
            " от верхнего края бланка",
			" от нижнего края бланка"});
            this.CmBx_BLT_TopPoz.Location = new System.Drawing.Point(436, 54);
            this.CmBx_BLT_TopPoz.Margin = new System.Windows.Forms.Padding(4);
            this.CmBx_BLT_TopPoz.Name = "CmBx_BLT_TopPoz";
            this.CmBx_BLT_TopPoz.Size = new System.Drawing.Size(332, 28);
            this.CmBx_BLT_TopPoz.TabIndex = 8;
            this.CmBx_BLT_TopPoz.SelectedIndexChanged += new System.EventHandler(this.CmBx_BLT_TopPoz_SelectedIndexChanged);
            this.CmBx_BLT_TopPoz.DropDownClosed += new System.EventHandler(this.CmBx_BLT_TopPoz_DropDownClosed);
            // 
            // Label21
            // 
            this.Label21.AutoSize = true;
            this.Label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label21.Location = new System.Drawing.Point(389, 58);
            this.Label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label21.Name = "Label21";
            this.Label21.Size = new System.Drawing.Size(33, 20);
            this.Label21.TabIndex = 7;
            this.Label21.Text = "мм";
            // 
            // NUD_BLT_TopPoz
            // 
            this.NUD_BLT_TopPoz.DecimalPlaces = 1;
            this.NUD_BLT_TopPoz.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NUD_BLT_TopPoz.Location = new System.Drawing.Point(291, 54);
            this.NUD_BLT_TopPoz.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_BLT_TopPoz.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_BLT_TopPoz.Name = "NUD_BLT_TopPoz";
            this.NUD_BLT_TopPoz.Size = new System.Drawing.Size(101, 27);
            this.NUD_BLT_TopPoz.TabIndex = 6;
            this.NUD_BLT_TopPoz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NUD_BLT_TopPoz.Value = new decimal(new int[] {
            9995,
            0,
            0,
            65536});
            this.NUD_BLT_TopPoz.ValueChanged += new System.EventHandler(this.NUD_BLT_TopPoz_ValueChanged);
            // 
            // Label22
            // 
            this.Label22.AutoSize = true;
            this.Label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label22.Location = new System.Drawing.Point(389, 22);
            this.Label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(239, 20);
            this.Label22.TabIndex = 5;
            this.Label22.Text = "мм   от левого края бланка";
            // 
            // NUD_BLT_LeftPoz
            // 
            this.NUD_BLT_LeftPoz.DecimalPlaces = 1;
            this.NUD_BLT_LeftPoz.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NUD_BLT_LeftPoz.Location = new System.Drawing.Point(291, 20);
            this.NUD_BLT_LeftPoz.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_BLT_LeftPoz.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_BLT_LeftPoz.Name = "NUD_BLT_LeftPoz";
            this.NUD_BLT_LeftPoz.Size = new System.Drawing.Size(101, 27);
            this.NUD_BLT_LeftPoz.TabIndex = 4;
            this.NUD_BLT_LeftPoz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NUD_BLT_LeftPoz.Value = new decimal(new int[] {
            9995,
            0,
            0,
            65536});
            this.NUD_BLT_LeftPoz.ValueChanged += new System.EventHandler(this.NUD_BLT_LeftPoz_ValueChanged);
            // 
            // Label23
            // 
            this.Label23.AutoSize = true;
            this.Label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label23.Location = new System.Drawing.Point(36, 58);
            this.Label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label23.Name = "Label23";
            this.Label23.Size = new System.Drawing.Size(178, 18);
            this.Label23.TabIndex = 3;
            this.Label23.Text = "Верхняя граница печати:";
            // 
            // Label24
            // 
            this.Label24.AutoSize = true;
            this.Label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label24.Location = new System.Drawing.Point(55, 25);
            this.Label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(164, 18);
            this.Label24.TabIndex = 2;
            this.Label24.Text = "Левая граница печати:";
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.Thistle;
            this.tabPage6.Controls.Add(this.B_SetDefRF);
            this.tabPage6.Controls.Add(this.B_CancelRF);
            this.tabPage6.Controls.Add(this.B_SaveRF);
            this.tabPage6.Controls.Add(this.Label38);
            this.tabPage6.Controls.Add(this.GroupBox9);
            this.tabPage6.Location = new System.Drawing.Point(4, 4);
            this.tabPage6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage6.Size = new System.Drawing.Size(997, 452);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "МЕТКА RFID";
            // 
            // B_SetDefRF
            // 
            this.B_SetDefRF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.B_SetDefRF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.B_SetDefRF.ImageIndex = 3;
            this.B_SetDefRF.ImageList = this.ImageListBT;
            this.B_SetDefRF.Location = new System.Drawing.Point(353, 357);
            this.B_SetDefRF.Margin = new System.Windows.Forms.Padding(4);
            this.B_SetDefRF.Name = "B_SetDefRF";
            this.B_SetDefRF.Size = new System.Drawing.Size(213, 41);
            this.B_SetDefRF.TabIndex = 25;
            this.B_SetDefRF.Text = " По умолчанию";
            this.B_SetDefRF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.B_SetDefRF.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.B_SetDefRF.UseVisualStyleBackColor = true;
            this.B_SetDefRF.Click += new System.EventHandler(this.B_SetDefRF_Click);
            // 
            // B_CancelRF
            // 
            this.B_CancelRF.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_CancelRF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.B_CancelRF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.B_CancelRF.ImageIndex = 0;
            this.B_CancelRF.ImageList = this.ImageListBT;
            this.B_CancelRF.Location = new System.Drawing.Point(629, 357);
            this.B_CancelRF.Margin = new System.Windows.Forms.Padding(4);
            this.B_CancelRF.Name = "B_CancelRF";
            this.B_CancelRF.Size = new System.Drawing.Size(133, 41);
            this.B_CancelRF.TabIndex = 24;
            this.B_CancelRF.Text = "Выход";
            this.B_CancelRF.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.B_CancelRF.UseVisualStyleBackColor = true;
            this.B_CancelRF.Click += new System.EventHandler(this.B_CancelRF_Click);
            // 
            // B_SaveRF
            // 
            this.B_SaveRF.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.B_SaveRF.Enabled = false;
            this.B_SaveRF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.B_SaveRF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.B_SaveRF.ImageIndex = 1;
            this.B_SaveRF.ImageList = this.ImageListBT;
            this.B_SaveRF.Location = new System.Drawing.Point(81, 357);
            this.B_SaveRF.Margin = new System.Windows.Forms.Padding(4);
            this.B_SaveRF.Name = "B_SaveRF";
            this.B_SaveRF.Size = new System.Drawing.Size(215, 41);
            this.B_SaveRF.TabIndex = 23;
            this.B_SaveRF.Text = "   Сохранение";
            this.B_SaveRF.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.B_SaveRF.UseVisualStyleBackColor = true;
            this.B_SaveRF.Click += new System.EventHandler(this.B_SaveRF_Click);
            // 
            // Label38
            // 
            this.Label38.AutoSize = true;
            this.Label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label38.Location = new System.Drawing.Point(205, 17);
            this.Label38.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label38.Name = "Label38";
            this.Label38.Size = new System.Drawing.Size(302, 17);
            this.Label38.TabIndex = 22;
            this.Label38.Text = "ПОЗИЦИЯ СЧИТЫВАНИЯ  RFID МЕТКИ";
            // 
            // GroupBox9
            // 
            this.GroupBox9.Controls.Add(this.CmBx_BL_VertPozFindRF);
            this.GroupBox9.Controls.Add(this.Label33);
            this.GroupBox9.Controls.Add(this.NUD_BL_VertPozFindRF);
            this.GroupBox9.Controls.Add(this.Label35);
            this.GroupBox9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox9.Location = new System.Drawing.Point(23, 96);
            this.GroupBox9.Margin = new System.Windows.Forms.Padding(4);
            this.GroupBox9.Name = "GroupBox9";
            this.GroupBox9.Padding = new System.Windows.Forms.Padding(4);
            this.GroupBox9.Size = new System.Drawing.Size(821, 106);
            this.GroupBox9.TabIndex = 21;
            this.GroupBox9.TabStop = false;
            this.GroupBox9.Text = "Расположение зоны считывания RFID метки";
            // 
            // CmBx_BL_VertPozFindRF
            // 
            this.CmBx_BL_VertPozFindRF.AutoCompleteCustomSource.AddRange(new string[] {
            "от верхнего края бланка",
			"от нижнего края бланка"});
            this.CmBx_BL_VertPozFindRF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmBx_BL_VertPozFindRF.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CmBx_BL_VertPozFindRF.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CmBx_BL_VertPozFindRF.FormattingEnabled = true;
            this.CmBx_BL_VertPozFindRF.Items.AddRange(new object[] {
            " от верхнего края бланка",
			" от нижнего края бланка"});
            this.CmBx_BL_VertPozFindRF.Location = new System.Drawing.Point(436, 37);
            this.CmBx_BL_VertPozFindRF.Margin = new System.Windows.Forms.Padding(4);
            this.CmBx_BL_VertPozFindRF.Name = "CmBx_BL_VertPozFindRF";
            this.CmBx_BL_VertPozFindRF.Size = new System.Drawing.Size(332, 28);
            this.CmBx_BL_VertPozFindRF.TabIndex = 8;
            this.CmBx_BL_VertPozFindRF.SelectedIndexChanged += new System.EventHandler(this.CmBx_BL_VertPozFindRF_SelectedIndexChanged);
            this.CmBx_BL_VertPozFindRF.DropDownClosed += new System.EventHandler(this.CmBx_BL_VertPozFindRF_DropDownClosed);
            // 
            // Label33
            // 
            this.Label33.AutoSize = true;
            this.Label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label33.Location = new System.Drawing.Point(389, 41);
            this.Label33.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label33.Name = "Label33";
            this.Label33.Size = new System.Drawing.Size(33, 20);
            this.Label33.TabIndex = 7;
            this.Label33.Text = "мм";
            // 
            // NUD_BL_VertPozFindRF
            // 
            this.NUD_BL_VertPozFindRF.DecimalPlaces = 1;
            this.NUD_BL_VertPozFindRF.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NUD_BL_VertPozFindRF.Location = new System.Drawing.Point(295, 38);
            this.NUD_BL_VertPozFindRF.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_BL_VertPozFindRF.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_BL_VertPozFindRF.Name = "NUD_BL_VertPozFindRF";
            this.NUD_BL_VertPozFindRF.Size = new System.Drawing.Size(101, 27);
            this.NUD_BL_VertPozFindRF.TabIndex = 6;
            this.NUD_BL_VertPozFindRF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NUD_BL_VertPozFindRF.Value = new decimal(new int[] {
            9995,
            0,
            0,
            65536});
            this.NUD_BL_VertPozFindRF.ValueChanged += new System.EventHandler(this.NUD_BL_VertPozFindRF_ValueChanged);
            // 
            // Label35
            // 
            this.Label35.AutoSize = true;
            this.Label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label35.Location = new System.Drawing.Point(55, 42);
            this.Label35.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label35.Name = "Label35";
            this.Label35.Size = new System.Drawing.Size(171, 18);
            this.Label35.TabIndex = 3;
            this.Label35.Text = "Вертикальная позиция:";
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.tabPage7.Controls.Add(this.B_SetDefKor);
            this.tabPage7.Controls.Add(this.B_CancelKor);
            this.tabPage7.Controls.Add(this.B_SaveKor);
            this.tabPage7.Controls.Add(this.Label32);
            this.tabPage7.Controls.Add(this.GroupBox2);
            this.tabPage7.Controls.Add(this.GroupBox1);
            this.tabPage7.Location = new System.Drawing.Point(4, 4);
            this.tabPage7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage7.Size = new System.Drawing.Size(997, 452);
            this.tabPage7.TabIndex = 0;
            this.tabPage7.Text = "КОРЕШОК";
            // 
            // B_SetDefKor
            // 
            this.B_SetDefKor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.B_SetDefKor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.B_SetDefKor.ImageIndex = 3;
            this.B_SetDefKor.ImageList = this.ImageListBT;
            this.B_SetDefKor.Location = new System.Drawing.Point(367, 352);
            this.B_SetDefKor.Margin = new System.Windows.Forms.Padding(4);
            this.B_SetDefKor.Name = "B_SetDefKor";
            this.B_SetDefKor.Size = new System.Drawing.Size(213, 41);
            this.B_SetDefKor.TabIndex = 26;
            this.B_SetDefKor.Text = " По умолчанию";
            this.B_SetDefKor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.B_SetDefKor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.B_SetDefKor.UseVisualStyleBackColor = true;
            this.B_SetDefKor.Click += new System.EventHandler(this.B_SetDefKor_Click);
            // 
            // B_CancelKor
            // 
            this.B_CancelKor.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_CancelKor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.B_CancelKor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.B_CancelKor.ImageIndex = 0;
            this.B_CancelKor.ImageList = this.ImageListBT;
            this.B_CancelKor.Location = new System.Drawing.Point(643, 352);
            this.B_CancelKor.Margin = new System.Windows.Forms.Padding(4);
            this.B_CancelKor.Name = "B_CancelKor";
            this.B_CancelKor.Size = new System.Drawing.Size(133, 41);
            this.B_CancelKor.TabIndex = 25;
            this.B_CancelKor.Text = "Выход";
            this.B_CancelKor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.B_CancelKor.UseVisualStyleBackColor = true;
            this.B_CancelKor.Click += new System.EventHandler(this.B_CancelKor_Click);
            // 
            // B_SaveKor
            // 
            this.B_SaveKor.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.B_SaveKor.Enabled = false;
            this.B_SaveKor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.B_SaveKor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.B_SaveKor.ImageIndex = 1;
            this.B_SaveKor.ImageList = this.ImageListBT;
            this.B_SaveKor.Location = new System.Drawing.Point(95, 352);
            this.B_SaveKor.Margin = new System.Windows.Forms.Padding(4);
            this.B_SaveKor.Name = "B_SaveKor";
            this.B_SaveKor.Size = new System.Drawing.Size(215, 41);
            this.B_SaveKor.TabIndex = 24;
            this.B_SaveKor.Text = "   Сохранение";
            this.B_SaveKor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.B_SaveKor.UseVisualStyleBackColor = true;
            this.B_SaveKor.Click += new System.EventHandler(this.B_SaveKor_Click);
            // 
            // Label32
            // 
            this.Label32.AutoSize = true;
            this.Label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label32.Location = new System.Drawing.Point(219, 12);
            this.Label32.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label32.Name = "Label32";
            this.Label32.Size = new System.Drawing.Size(418, 17);
            this.Label32.TabIndex = 23;
            this.Label32.Text = "ПЕЧАТЬ ТЕКСТА И ШТРИХОВОГО КОДА НА КОРЕШКЕ\r\n";
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.CmBx_BLK_VertPozPrBK);
            this.GroupBox2.Controls.Add(this.Label10);
            this.GroupBox2.Controls.Add(this.NUD_BLK_VertPozPrBK);
            this.GroupBox2.Controls.Add(this.Label9);
            this.GroupBox2.Controls.Add(this.NUD_BLK_HorPozPrBK);
            this.GroupBox2.Controls.Add(this.Label4);
            this.GroupBox2.Controls.Add(this.Label3);
            this.GroupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox2.Location = new System.Drawing.Point(36, 170);
            this.GroupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.GroupBox2.Size = new System.Drawing.Size(821, 100);
            this.GroupBox2.TabIndex = 22;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Позиция печати штрихового кода";
            // 
            // CmBx_BLK_VertPozPrBK
            // 
            this.CmBx_BLK_VertPozPrBK.AutoCompleteCustomSource.AddRange(new string[] {
            "от верхнего края бланка",
			"от нижнего края бланка"});
            this.CmBx_BLK_VertPozPrBK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmBx_BLK_VertPozPrBK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CmBx_BLK_VertPozPrBK.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CmBx_BLK_VertPozPrBK.FormattingEnabled = true;
            this.CmBx_BLK_VertPozPrBK.Items.AddRange(new object[] {
            " от верхнего края бланка",
			" от нижнего края бланка"});
            this.CmBx_BLK_VertPozPrBK.Location = new System.Drawing.Point(436, 54);
            this.CmBx_BLK_VertPozPrBK.Margin = new System.Windows.Forms.Padding(4);
            this.CmBx_BLK_VertPozPrBK.Name = "CmBx_BLK_VertPozPrBK";
            this.CmBx_BLK_VertPozPrBK.Size = new System.Drawing.Size(332, 28);
            this.CmBx_BLK_VertPozPrBK.TabIndex = 10;
            this.CmBx_BLK_VertPozPrBK.SelectedIndexChanged += new System.EventHandler(this.CmBx_BLK_VertPozPrBK_SelectedIndexChanged);
            this.CmBx_BLK_VertPozPrBK.DropDownClosed += new System.EventHandler(this.CmBx_BLK_VertPozPrBK_DropDownClosed);
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label10.Location = new System.Drawing.Point(389, 58);
            this.Label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(33, 20);
            this.Label10.TabIndex = 9;
            this.Label10.Text = "мм";
            // 
            // NUD_BLK_VertPozPrBK
            // 
            this.NUD_BLK_VertPozPrBK.DecimalPlaces = 1;
            this.NUD_BLK_VertPozPrBK.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NUD_BLK_VertPozPrBK.Location = new System.Drawing.Point(291, 55);
            this.NUD_BLK_VertPozPrBK.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_BLK_VertPozPrBK.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_BLK_VertPozPrBK.Name = "NUD_BLK_VertPozPrBK";
            this.NUD_BLK_VertPozPrBK.Size = new System.Drawing.Size(101, 27);
            this.NUD_BLK_VertPozPrBK.TabIndex = 8;
            this.NUD_BLK_VertPozPrBK.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NUD_BLK_VertPozPrBK.Value = new decimal(new int[] {
            9995,
            0,
            0,
            65536});
            this.NUD_BLK_VertPozPrBK.ValueChanged += new System.EventHandler(this.NUD_BLK_VertPozPrBK_ValueChanged);
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label9.Location = new System.Drawing.Point(389, 22);
            this.Label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(239, 20);
            this.Label9.TabIndex = 7;
            this.Label9.Text = "мм   от левого края бланка";
            // 
            // NUD_BLK_HorPozPrBK
            // 
            this.NUD_BLK_HorPozPrBK.DecimalPlaces = 1;
            this.NUD_BLK_HorPozPrBK.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NUD_BLK_HorPozPrBK.Location = new System.Drawing.Point(291, 20);
            this.NUD_BLK_HorPozPrBK.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_BLK_HorPozPrBK.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_BLK_HorPozPrBK.Name = "NUD_BLK_HorPozPrBK";
            this.NUD_BLK_HorPozPrBK.Size = new System.Drawing.Size(101, 27);
            this.NUD_BLK_HorPozPrBK.TabIndex = 6;
            this.NUD_BLK_HorPozPrBK.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NUD_BLK_HorPozPrBK.Value = new decimal(new int[] {
            9995,
            0,
            0,
            65536});
            this.NUD_BLK_HorPozPrBK.ValueChanged += new System.EventHandler(this.NUD_BLK_HorPozPrBK_ValueChanged);
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label4.Location = new System.Drawing.Point(23, 25);
            this.Label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(188, 18);
            this.Label4.TabIndex = 5;
            this.Label4.Text = "Горизонтальная позиция:";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label3.Location = new System.Drawing.Point(45, 60);
            this.Label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(171, 18);
            this.Label3.TabIndex = 4;
            this.Label3.Text = "Вертикальная позиция:";
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.CmBx_BLK_TopPoz);
            this.GroupBox1.Controls.Add(this.Label8);
            this.GroupBox1.Controls.Add(this.NUD_BLK_TopPoz);
            this.GroupBox1.Controls.Add(this.Label7);
            this.GroupBox1.Controls.Add(this.NUD_BLK_LeftPoz);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.Label1);
            this.GroupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox1.Location = new System.Drawing.Point(36, 37);
            this.GroupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.GroupBox1.Size = new System.Drawing.Size(821, 100);
            this.GroupBox1.TabIndex = 21;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Расположение текста ";
            // 
            // CmBx_BLK_TopPoz
            // 
            this.CmBx_BLK_TopPoz.AutoCompleteCustomSource.AddRange(new string[] {
            "от верхнего края бланка",
			"от нижнего края бланка"});
            this.CmBx_BLK_TopPoz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmBx_BLK_TopPoz.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CmBx_BLK_TopPoz.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CmBx_BLK_TopPoz.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CmBx_BLK_TopPoz.Items.AddRange(new object[] {
            " от верхнего края бланка",
			" от нижнего края бланка"});
            this.CmBx_BLK_TopPoz.Location = new System.Drawing.Point(436, 54);
            this.CmBx_BLK_TopPoz.Margin = new System.Windows.Forms.Padding(4);
            this.CmBx_BLK_TopPoz.Name = "CmBx_BLK_TopPoz";
            this.CmBx_BLK_TopPoz.Size = new System.Drawing.Size(332, 28);
            this.CmBx_BLK_TopPoz.TabIndex = 8;
            this.CmBx_BLK_TopPoz.SelectedIndexChanged += new System.EventHandler(this.CmBx_BLK_TopPoz_SelectedIndexChanged);
            this.CmBx_BLK_TopPoz.DropDownClosed += new System.EventHandler(this.CmBx_BLK_TopPoz_DropDownClosed);
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label8.Location = new System.Drawing.Point(389, 58);
            this.Label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(33, 20);
            this.Label8.TabIndex = 7;
            this.Label8.Text = "мм";
            // 
            // NUD_BLK_TopPoz
            // 
            this.NUD_BLK_TopPoz.DecimalPlaces = 1;
            this.NUD_BLK_TopPoz.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NUD_BLK_TopPoz.Location = new System.Drawing.Point(291, 54);
            this.NUD_BLK_TopPoz.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_BLK_TopPoz.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_BLK_TopPoz.Name = "NUD_BLK_TopPoz";
            this.NUD_BLK_TopPoz.Size = new System.Drawing.Size(101, 27);
            this.NUD_BLK_TopPoz.TabIndex = 6;
            this.NUD_BLK_TopPoz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NUD_BLK_TopPoz.Value = new decimal(new int[] {
            9995,
            0,
            0,
            65536});
            this.NUD_BLK_TopPoz.ValueChanged += new System.EventHandler(this.NUD_BLK_TopPoz_ValueChanged);
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label7.Location = new System.Drawing.Point(389, 22);
            this.Label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(239, 20);
            this.Label7.TabIndex = 5;
            this.Label7.Text = "мм   от левого края бланка";
            // 
            // NUD_BLK_LeftPoz
            // 
            this.NUD_BLK_LeftPoz.DecimalPlaces = 1;
            this.NUD_BLK_LeftPoz.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NUD_BLK_LeftPoz.Location = new System.Drawing.Point(291, 20);
            this.NUD_BLK_LeftPoz.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_BLK_LeftPoz.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_BLK_LeftPoz.Name = "NUD_BLK_LeftPoz";
            this.NUD_BLK_LeftPoz.Size = new System.Drawing.Size(101, 27);
            this.NUD_BLK_LeftPoz.TabIndex = 4;
            this.NUD_BLK_LeftPoz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NUD_BLK_LeftPoz.Value = new decimal(new int[] {
            9995,
            0,
            0,
            65536});
            this.NUD_BLK_LeftPoz.ValueChanged += new System.EventHandler(this.NUD_BLK_LeftPoz_ValueChanged);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label2.Location = new System.Drawing.Point(36, 58);
            this.Label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(178, 18);
            this.Label2.TabIndex = 3;
            this.Label2.Text = "Верхняя граница печати:";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label1.Location = new System.Drawing.Point(55, 25);
            this.Label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(164, 18);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "Левая граница печати:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tabControl3);
            this.tabPage2.Location = new System.Drawing.Point(4, 29);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage2.Size = new System.Drawing.Size(1011, 489);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "НАСТРОЙКА ПОЗИЦИИ СЧИТЫВАНИЯ ШТРИХОВЫХ КОДОВ НА БЛАНКЕ";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabControl3
            // 
            this.tabControl3.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl3.Controls.Add(this.tabPage8);
            this.tabControl3.Controls.Add(this.tabPage9);
            this.tabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl3.Location = new System.Drawing.Point(3, 2);
            this.tabControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabControl3.Multiline = true;
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(1005, 485);
            this.tabControl3.TabIndex = 5;
            this.tabControl3.SelectedIndexChanged += new System.EventHandler(this.tabControl3_SelectedIndexChanged);
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.tabPage8.Controls.Add(this.B_ReadBarK);
            this.tabPage8.Controls.Add(this.GroupBox3);
            this.tabPage8.Controls.Add(this.panel_KorCtrl);
            this.tabPage8.Controls.Add(this.GroupBox10);
            this.tabPage8.Controls.Add(this.B_FindBarK);
            this.tabPage8.Controls.Add(this.Label39);
            this.tabPage8.Location = new System.Drawing.Point(4, 4);
            this.tabPage8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage8.Size = new System.Drawing.Size(997, 452);
            this.tabPage8.TabIndex = 0;
            this.tabPage8.Text = "ШТРИХкод КОРЕШКА";
            // 
            // B_ReadBarK
            // 
            this.B_ReadBarK.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.B_ReadBarK.FlatAppearance.BorderSize = 2;
            this.B_ReadBarK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_ReadBarK.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.B_ReadBarK.Location = new System.Drawing.Point(801, 65);
            this.B_ReadBarK.Margin = new System.Windows.Forms.Padding(4);
            this.B_ReadBarK.Name = "B_ReadBarK";
            this.B_ReadBarK.Size = new System.Drawing.Size(169, 75);
            this.B_ReadBarK.TabIndex = 41;
            this.B_ReadBarK.Text = "Считывание ШТРИХкода";
            this.B_ReadBarK.UseVisualStyleBackColor = true;
            this.B_ReadBarK.Click += new System.EventHandler(this.B_ReadBarK_Click);
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.CmBx_BLK_VertPozRdBK);
            this.GroupBox3.Controls.Add(this.Label12);
            this.GroupBox3.Controls.Add(this.Label11);
            this.GroupBox3.Controls.Add(this.NUD_BLK_VertPozRdBK);
            this.GroupBox3.Controls.Add(this.NUD_BLK_HorPozRdBK);
            this.GroupBox3.Controls.Add(this.Label5);
            this.GroupBox3.Controls.Add(this.Label6);
            this.GroupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox3.Location = new System.Drawing.Point(19, 50);
            this.GroupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.GroupBox3.Size = new System.Drawing.Size(772, 100);
            this.GroupBox3.TabIndex = 40;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = "Позиция считывания штрихового кода";
            // 
            // CmBx_BLK_VertPozRdBK
            // 
            this.CmBx_BLK_VertPozRdBK.AutoCompleteCustomSource.AddRange(new string[] {
            "от верхнего края бланка",
			"от нижнего края бланка"});
            this.CmBx_BLK_VertPozRdBK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmBx_BLK_VertPozRdBK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CmBx_BLK_VertPozRdBK.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CmBx_BLK_VertPozRdBK.FormattingEnabled = true;
            this.CmBx_BLK_VertPozRdBK.Items.AddRange(new object[] {
            " от верхнего края бланка",
			" от нижнего края бланка"});
            this.CmBx_BLK_VertPozRdBK.Location = new System.Drawing.Point(436, 59);
            this.CmBx_BLK_VertPozRdBK.Margin = new System.Windows.Forms.Padding(4);
            this.CmBx_BLK_VertPozRdBK.Name = "CmBx_BLK_VertPozRdBK";
            this.CmBx_BLK_VertPozRdBK.Size = new System.Drawing.Size(332, 28);
            this.CmBx_BLK_VertPozRdBK.TabIndex = 13;
            this.CmBx_BLK_VertPozRdBK.SelectedIndexChanged += new System.EventHandler(this.CmBx_BLK_VertPozRdBK_SelectedIndexChanged);
            this.CmBx_BLK_VertPozRdBK.DropDownClosed += new System.EventHandler(this.CmBx_BLK_VertPozRdBK_DropDownClosed);
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label12.Location = new System.Drawing.Point(389, 63);
            this.Label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(33, 20);
            this.Label12.TabIndex = 12;
            this.Label12.Text = "мм";
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label11.Location = new System.Drawing.Point(389, 22);
            this.Label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(239, 20);
            this.Label11.TabIndex = 11;
            this.Label11.Text = "мм   от левого края бланка";
            // 
            // NUD_BLK_VertPozRdBK
            // 
            this.NUD_BLK_VertPozRdBK.DecimalPlaces = 1;
            this.NUD_BLK_VertPozRdBK.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NUD_BLK_VertPozRdBK.Location = new System.Drawing.Point(291, 60);
            this.NUD_BLK_VertPozRdBK.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_BLK_VertPozRdBK.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_BLK_VertPozRdBK.Name = "NUD_BLK_VertPozRdBK";
            this.NUD_BLK_VertPozRdBK.Size = new System.Drawing.Size(101, 27);
            this.NUD_BLK_VertPozRdBK.TabIndex = 10;
            this.NUD_BLK_VertPozRdBK.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NUD_BLK_VertPozRdBK.Value = new decimal(new int[] {
            9995,
            0,
            0,
            65536});
            this.NUD_BLK_VertPozRdBK.ValueChanged += new System.EventHandler(this.NUD_BLK_VertPozRdBK_ValueChanged);
            // 
            // NUD_BLK_HorPozRdBK
            // 
            this.NUD_BLK_HorPozRdBK.DecimalPlaces = 1;
            this.NUD_BLK_HorPozRdBK.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NUD_BLK_HorPozRdBK.Location = new System.Drawing.Point(291, 23);
            this.NUD_BLK_HorPozRdBK.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_BLK_HorPozRdBK.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_BLK_HorPozRdBK.Name = "NUD_BLK_HorPozRdBK";
            this.NUD_BLK_HorPozRdBK.Size = new System.Drawing.Size(101, 27);
            this.NUD_BLK_HorPozRdBK.TabIndex = 9;
            this.NUD_BLK_HorPozRdBK.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NUD_BLK_HorPozRdBK.Value = new decimal(new int[] {
            9995,
            0,
            0,
            65536});
            this.NUD_BLK_HorPozRdBK.ValueChanged += new System.EventHandler(this.NUD_BLK_HorPozRdBK_ValueChanged);
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label5.Location = new System.Drawing.Point(23, 27);
            this.Label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(227, 20);
            this.Label5.TabIndex = 5;
            this.Label5.Text = "Горизонтальная позиция:";
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label6.Location = new System.Drawing.Point(45, 65);
            this.Label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(209, 20);
            this.Label6.TabIndex = 4;
            this.Label6.Text = "Вертикальная позиция:";
            // 
            // panel_KorCtrl
            // 
            this.panel_KorCtrl.Controls.Add(this.B_SaveRBK_Kor);
            this.panel_KorCtrl.Controls.Add(this.B_CancelRBK_Kor);
            this.panel_KorCtrl.Controls.Add(this.B_SetDefRBK_Kor);
            this.panel_KorCtrl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_KorCtrl.Location = new System.Drawing.Point(3, 391);
            this.panel_KorCtrl.Margin = new System.Windows.Forms.Padding(4);
            this.panel_KorCtrl.Name = "panel_KorCtrl";
            this.panel_KorCtrl.Size = new System.Drawing.Size(991, 59);
            this.panel_KorCtrl.TabIndex = 39;
            // 
            // B_SaveRBK_Kor
            // 
            this.B_SaveRBK_Kor.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.B_SaveRBK_Kor.Enabled = false;
            this.B_SaveRBK_Kor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.B_SaveRBK_Kor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.B_SaveRBK_Kor.ImageIndex = 1;
            this.B_SaveRBK_Kor.ImageList = this.ImageListBT;
            this.B_SaveRBK_Kor.Location = new System.Drawing.Point(27, 12);
            this.B_SaveRBK_Kor.Margin = new System.Windows.Forms.Padding(4);
            this.B_SaveRBK_Kor.Name = "B_SaveRBK_Kor";
            this.B_SaveRBK_Kor.Size = new System.Drawing.Size(215, 41);
            this.B_SaveRBK_Kor.TabIndex = 35;
            this.B_SaveRBK_Kor.Text = "   Сохранение";
            this.B_SaveRBK_Kor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.B_SaveRBK_Kor.UseVisualStyleBackColor = true;
            this.B_SaveRBK_Kor.Click += new System.EventHandler(this.B_SaveRBK_Kor_Click);
            // 
            // B_CancelRBK_Kor
            // 
            this.B_CancelRBK_Kor.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_CancelRBK_Kor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.B_CancelRBK_Kor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.B_CancelRBK_Kor.ImageIndex = 0;
            this.B_CancelRBK_Kor.ImageList = this.ImageListBT;
            this.B_CancelRBK_Kor.Location = new System.Drawing.Point(559, 12);
            this.B_CancelRBK_Kor.Margin = new System.Windows.Forms.Padding(4);
            this.B_CancelRBK_Kor.Name = "B_CancelRBK_Kor";
            this.B_CancelRBK_Kor.Size = new System.Drawing.Size(133, 41);
            this.B_CancelRBK_Kor.TabIndex = 37;
            this.B_CancelRBK_Kor.Text = "Выход";
            this.B_CancelRBK_Kor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.B_CancelRBK_Kor.UseVisualStyleBackColor = true;
            this.B_CancelRBK_Kor.Click += new System.EventHandler(this.B_CancelRBK_Kor_Click);
            // 
            // B_SetDefRBK_Kor
            // 
            this.B_SetDefRBK_Kor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.B_SetDefRBK_Kor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.B_SetDefRBK_Kor.ImageIndex = 3;
            this.B_SetDefRBK_Kor.ImageList = this.ImageListBT;
            this.B_SetDefRBK_Kor.Location = new System.Drawing.Point(291, 12);
            this.B_SetDefRBK_Kor.Margin = new System.Windows.Forms.Padding(4);
            this.B_SetDefRBK_Kor.Name = "B_SetDefRBK_Kor";
            this.B_SetDefRBK_Kor.Size = new System.Drawing.Size(213, 41);
            this.B_SetDefRBK_Kor.TabIndex = 36;
            this.B_SetDefRBK_Kor.Text = " По умолчанию";
            this.B_SetDefRBK_Kor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.B_SetDefRBK_Kor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.B_SetDefRBK_Kor.UseVisualStyleBackColor = true;
            this.B_SetDefRBK_Kor.Click += new System.EventHandler(this.B_SetDefRBK_Kor_Click);
            // 
            // GroupBox10
            // 
            this.GroupBox10.Controls.Add(this.CmBx_kFndBarVertPoz);
            this.GroupBox10.Controls.Add(this.Label26);
            this.GroupBox10.Controls.Add(this.NUD_kFndBarVertPoz);
            this.GroupBox10.Controls.Add(this.Label31);
            this.GroupBox10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox10.Location = new System.Drawing.Point(19, 170);
            this.GroupBox10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.GroupBox10.Name = "GroupBox10";
            this.GroupBox10.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.GroupBox10.Size = new System.Drawing.Size(772, 82);
            this.GroupBox10.TabIndex = 29;
            this.GroupBox10.TabStop = false;
            this.GroupBox10.Text = "Начальная позиция поиска штрихового кода на корешке";
            // 
            // CmBx_kFndBarVertPoz
            // 
            this.CmBx_kFndBarVertPoz.AutoCompleteCustomSource.AddRange(new string[] {
            "от верхнего края бланка",
			"от нижнего края бланка"});
            this.CmBx_kFndBarVertPoz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmBx_kFndBarVertPoz.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CmBx_kFndBarVertPoz.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CmBx_kFndBarVertPoz.FormattingEnabled = true;
            this.CmBx_kFndBarVertPoz.Items.AddRange(new object[] {
            " от верхнего края бланка",
			" от нижнего края бланка"});
            this.CmBx_kFndBarVertPoz.Location = new System.Drawing.Point(436, 30);
            this.CmBx_kFndBarVertPoz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.CmBx_kFndBarVertPoz.Name = "CmBx_kFndBarVertPoz";
            this.CmBx_kFndBarVertPoz.Size = new System.Drawing.Size(332, 28);
            this.CmBx_kFndBarVertPoz.TabIndex = 22;
            this.CmBx_kFndBarVertPoz.SelectedIndexChanged += new System.EventHandler(this.CmBx_kFndBarVertPoz_SelectedIndexChanged);
            this.CmBx_kFndBarVertPoz.DropDownClosed += new System.EventHandler(this.CmBx_kFndBarVertPoz_DropDownClosed);
            // 
            // Label26
            // 
            this.Label26.AutoSize = true;
            this.Label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label26.Location = new System.Drawing.Point(389, 33);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(33, 20);
            this.Label26.TabIndex = 21;
            this.Label26.Text = "мм";
            // 
            // NUD_kFndBarVertPoz
            // 
            this.NUD_kFndBarVertPoz.DecimalPlaces = 1;
            this.NUD_kFndBarVertPoz.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.NUD_kFndBarVertPoz.Location = new System.Drawing.Point(291, 34);
            this.NUD_kFndBarVertPoz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.NUD_kFndBarVertPoz.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_kFndBarVertPoz.Name = "NUD_kFndBarVertPoz";
            this.NUD_kFndBarVertPoz.Size = new System.Drawing.Size(101, 27);
            this.NUD_kFndBarVertPoz.TabIndex = 20;
            this.NUD_kFndBarVertPoz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NUD_kFndBarVertPoz.Value = new decimal(new int[] {
            9998,
            0,
            0,
            65536});
            this.NUD_kFndBarVertPoz.ValueChanged += new System.EventHandler(this.NUD_kFndBarVertPoz_ValueChanged);
            // 
            // Label31
            // 
            this.Label31.AutoSize = true;
            this.Label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label31.Location = new System.Drawing.Point(45, 37);
            this.Label31.Name = "Label31";
            this.Label31.Size = new System.Drawing.Size(209, 20);
            this.Label31.TabIndex = 19;
            this.Label31.Text = "Вертикальная позиция:";
            // 
            // B_FindBarK
            // 
            this.B_FindBarK.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.B_FindBarK.FlatAppearance.BorderSize = 2;
            this.B_FindBarK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.B_FindBarK.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.B_FindBarK.Location = new System.Drawing.Point(801, 177);
            this.B_FindBarK.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.B_FindBarK.Name = "B_FindBarK";
            this.B_FindBarK.Size = new System.Drawing.Size(169, 75);
            this.B_FindBarK.TabIndex = 27;
            this.B_FindBarK.Text = "Поиск позиции считывания";
            this.B_FindBarK.UseVisualStyleBackColor = true;
            this.B_FindBarK.Click += new System.EventHandler(this.B_FindBarK_Click);
            // 
            // Label39
            // 
            this.Label39.AutoSize = true;
            this.Label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label39.Location = new System.Drawing.Point(13, 2);
            this.Label39.Name = "Label39";
            this.Label39.Size = new System.Drawing.Size(584, 25);
            this.Label39.TabIndex = 24;
            this.Label39.Text = "Настройка позиции считывания штрихового кода на корешке";
            // 
            // tabPage9
            // 
            this.tabPage9.BackColor = System.Drawing.Color.PaleTurquoise;
            this.tabPage9.Controls.Add(this.GroupBox4);
            this.tabPage9.Controls.Add(this.GroupBox8);
            this.tabPage9.Controls.Add(this.B_FindBarT);
            this.tabPage9.Controls.Add(this.B_ReadBarT);
            this.tabPage9.Controls.Add(this.panel_TrbCtrl);
            this.tabPage9.Controls.Add(this.Label25);
            this.tabPage9.Location = new System.Drawing.Point(4, 4);
            this.tabPage9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage9.Size = new System.Drawing.Size(997, 452);
            this.tabPage9.TabIndex = 1;
            this.tabPage9.Text = "ШТРИХkод ТРЕБОВАНИЯ";
            // 
            // GroupBox4
            // 
            this.GroupBox4.Controls.Add(this.CmBx_BLT_VertPozRdBK);
            this.GroupBox4.Controls.Add(this.Label13);
            this.GroupBox4.Controls.Add(this.Label14);
            this.GroupBox4.Controls.Add(this.NUD_BLT_VertPozRdBK);
            this.GroupBox4.Controls.Add(this.NUD_BLT_HorPozRdBK);
            this.GroupBox4.Controls.Add(this.Label15);
            this.GroupBox4.Controls.Add(this.Label16);
            this.GroupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox4.Location = new System.Drawing.Point(19, 50);
            this.GroupBox4.Margin = new System.Windows.Forms.Padding(4);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Padding = new System.Windows.Forms.Padding(4);
            this.GroupBox4.Size = new System.Drawing.Size(781, 100);
            this.GroupBox4.TabIndex = 44;
            this.GroupBox4.TabStop = false;
            this.GroupBox4.Text = "Позиция считывания штрихового кода";
            // 
            // CmBx_BLT_VertPozRdBK
            // 
            this.CmBx_BLT_VertPozRdBK.AutoCompleteCustomSource.AddRange(new string[] {
            "от верхнего края бланка",
			"от нижнего края бланка"});
            this.CmBx_BLT_VertPozRdBK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmBx_BLT_VertPozRdBK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CmBx_BLT_VertPozRdBK.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CmBx_BLT_VertPozRdBK.FormattingEnabled = true;
            this.CmBx_BLT_VertPozRdBK.Items.AddRange(new object[] {
            " от верхнего края бланка",
			" от нижнего края бланка"});
            this.CmBx_BLT_VertPozRdBK.Location = new System.Drawing.Point(436, 59);
            this.CmBx_BLT_VertPozRdBK.Margin = new System.Windows.Forms.Padding(4);
            this.CmBx_BLT_VertPozRdBK.Name = "CmBx_BLT_VertPozRdBK";
            this.CmBx_BLT_VertPozRdBK.Size = new System.Drawing.Size(332, 28);
            this.CmBx_BLT_VertPozRdBK.TabIndex = 13;
            this.CmBx_BLT_VertPozRdBK.SelectedIndexChanged += new System.EventHandler(this.CmBx_BLT_VertPozRdBK_SelectedIndexChanged);
            this.CmBx_BLT_VertPozRdBK.DropDownClosed += new System.EventHandler(this.CmBx_BLT_VertPozRdBK_DropDownClosed);
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label13.Location = new System.Drawing.Point(389, 63);
            this.Label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(33, 20);
            this.Label13.TabIndex = 12;
            this.Label13.Text = "мм";
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label14.Location = new System.Drawing.Point(389, 23);
            this.Label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(239, 20);
            this.Label14.TabIndex = 11;
            this.Label14.Text = "мм   от левого края бланка";
            // 
            // NUD_BLT_VertPozRdBK
            // 
            this.NUD_BLT_VertPozRdBK.DecimalPlaces = 1;
            this.NUD_BLT_VertPozRdBK.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NUD_BLT_VertPozRdBK.Location = new System.Drawing.Point(291, 60);
            this.NUD_BLT_VertPozRdBK.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_BLT_VertPozRdBK.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_BLT_VertPozRdBK.Name = "NUD_BLT_VertPozRdBK";
            this.NUD_BLT_VertPozRdBK.Size = new System.Drawing.Size(101, 27);
            this.NUD_BLT_VertPozRdBK.TabIndex = 10;
            this.NUD_BLT_VertPozRdBK.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NUD_BLT_VertPozRdBK.Value = new decimal(new int[] {
            9995,
            0,
            0,
            65536});
            this.NUD_BLT_VertPozRdBK.ValueChanged += new System.EventHandler(this.NUD_BLT_VertPozRdBK_ValueChanged);
            // 
            // NUD_BLT_HorPozRdBK
            // 
            this.NUD_BLT_HorPozRdBK.DecimalPlaces = 1;
            this.NUD_BLT_HorPozRdBK.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NUD_BLT_HorPozRdBK.Location = new System.Drawing.Point(291, 23);
            this.NUD_BLT_HorPozRdBK.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_BLT_HorPozRdBK.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_BLT_HorPozRdBK.Name = "NUD_BLT_HorPozRdBK";
            this.NUD_BLT_HorPozRdBK.Size = new System.Drawing.Size(101, 27);
            this.NUD_BLT_HorPozRdBK.TabIndex = 9;
            this.NUD_BLT_HorPozRdBK.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NUD_BLT_HorPozRdBK.Value = new decimal(new int[] {
            9995,
            0,
            0,
            65536});
            this.NUD_BLT_HorPozRdBK.ValueChanged += new System.EventHandler(this.NUD_BLT_HorPozRdBK_ValueChanged);
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label15.Location = new System.Drawing.Point(23, 27);
            this.Label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        }
    }
}
