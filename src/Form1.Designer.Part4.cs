/*
 * Configures controls and event wiring, then resumes the form's suspended layout.
 */
namespace TALTEVIO {
    using System;


    public partial class Form1 : System.Windows.Forms.Form {
        /// <summary>
        /// The file watcher reacts to *.cmd file names at the root of ExDir's drive.
        /// </summary>
        private void InitializeComponentPart4() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            //
            //B_PR_PrintSTR
            //
            this.B_PR_PrintSTR.Name = "B_PR_PrintSTR";
            this.B_PR_PrintSTR.Size = new System.Drawing.Size(168, 38);
            this.B_PR_PrintSTR.TabIndex = 43;
            this.B_PR_PrintSTR.Text = "PR_PrintSTR_AP";
            this.B_PR_PrintSTR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip_PrTest.SetToolTip(this.B_PR_PrintSTR, "ПЕЧАТЬ СТРОКИ В АКТУАЛЬНОЙ ПОЗИЦИИ");
            this.B_PR_PrintSTR.UseVisualStyleBackColor = true;
            this.B_PR_PrintSTR.Click += new System.EventHandler(this.B_PR_PrintSTR_Click);
            //
            //label44
            //
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(321, 118);
            this.label44.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(31, 20);
            this.label44.TabIndex = 16;
            this.label44.Text = "Hp";
            //
            //NUD_AbsPozLeft
            //
            this.NUD_AbsPozLeft.DecimalPlaces = 1;
            this.NUD_AbsPozLeft.Increment = new decimal(new int[] {
                        10,
                        0,
                        0,
                        0});
            this.NUD_AbsPozLeft.Location = new System.Drawing.Point(360, 111);
            this.NUD_AbsPozLeft.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_AbsPozLeft.Maximum = new decimal(new int[] {
                        200,
                        0,
                        0,
                        0});
            this.NUD_AbsPozLeft.Name = "NUD_AbsPozLeft";
            this.NUD_AbsPozLeft.Size = new System.Drawing.Size(97, 27);
            this.NUD_AbsPozLeft.TabIndex = 12;
            this.NUD_AbsPozLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            //label37
            //
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(283, 72);
            this.label37.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(37, 20);
            this.label37.TabIndex = 20;
            this.label37.Text = "mm";
            //
            //label45
            //
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(179, 118);
            this.label45.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(29, 20);
            this.label45.TabIndex = 17;
            this.label45.Text = "Vp";
            //
            //NUD_AbsPozVert
            //
            this.NUD_AbsPozVert.DecimalPlaces = 1;
            this.NUD_AbsPozVert.Location = new System.Drawing.Point(216, 111);
            this.NUD_AbsPozVert.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_AbsPozVert.Maximum = new decimal(new int[] {
                        300,
                        0,
                        0,
                        0});
            this.NUD_AbsPozVert.Minimum = new decimal(new int[] {
                        300,
                        0,
                        0,
                        -2147483648});
            this.NUD_AbsPozVert.Name = "NUD_AbsPozVert";
            this.NUD_AbsPozVert.Size = new System.Drawing.Size(97, 27);
            this.NUD_AbsPozVert.TabIndex = 14;
            this.NUD_AbsPozVert.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            //button_CmdTst
            //
            this.button_CmdTst.Location = new System.Drawing.Point(810, 346);
            this.button_CmdTst.Name = "button_CmdTst";
            this.button_CmdTst.Size = new System.Drawing.Size(168, 38);
            this.button_CmdTst.TabIndex = 45;
            this.button_CmdTst.Text = "ClearCMD_TEST";
            this.button_CmdTst.UseVisualStyleBackColor = true;
            this.button_CmdTst.Click += new System.EventHandler(this.button_CmdTst_Click);
            //
            //B_PR_ReadST
            //
            this.B_PR_ReadST.Location = new System.Drawing.Point(647, 6);
            this.B_PR_ReadST.Margin = new System.Windows.Forms.Padding(4);
            this.B_PR_ReadST.Name = "B_PR_ReadST";
            this.B_PR_ReadST.Size = new System.Drawing.Size(168, 38);
            this.B_PR_ReadST.TabIndex = 40;
            this.B_PR_ReadST.Text = "PR_ReadST";
            this.B_PR_ReadST.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip_PrTest.SetToolTip(this.B_PR_ReadST, "ЗАПРОС ВНУТРЕННЕГО\r\nСОСТОЯНИЯ");
            this.B_PR_ReadST.UseVisualStyleBackColor = true;
            this.B_PR_ReadST.Click += new System.EventHandler(this.B_PR_ReadST_Click);
            //
            //B_PR_LisLen
            //
            this.B_PR_LisLen.Location = new System.Drawing.Point(823, 6);
            this.B_PR_LisLen.Margin = new System.Windows.Forms.Padding(4);
            this.B_PR_LisLen.Name = "B_PR_LisLen";
            this.B_PR_LisLen.Size = new System.Drawing.Size(161, 38);
            this.B_PR_LisLen.TabIndex = 39;
            this.B_PR_LisLen.Text = "PR_LisLen";
            this.B_PR_LisLen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip_PrTest.SetToolTip(this.B_PR_LisLen, "ЗАПРОС ДЛИНЫ ЗАГРУЖЕННОГО\r\nБЛАНКА");
            this.B_PR_LisLen.UseVisualStyleBackColor = true;
            this.B_PR_LisLen.Click += new System.EventHandler(this.B_PR_LisLen_Click);
            //
            //B_PR_RqStatus
            //
            this.B_PR_RqStatus.Location = new System.Drawing.Point(478, 6);
            this.B_PR_RqStatus.Margin = new System.Windows.Forms.Padding(4);
            this.B_PR_RqStatus.Name = "B_PR_RqStatus";
            this.B_PR_RqStatus.Size = new System.Drawing.Size(161, 38);
            this.B_PR_RqStatus.TabIndex = 38;
            this.B_PR_RqStatus.Text = "PR_RqStatus";
            this.B_PR_RqStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip_PrTest.SetToolTip(this.B_PR_RqStatus, "ЗАПРОС СОСТОЯНИЯ ПРИНТЕРА");
            this.B_PR_RqStatus.UseVisualStyleBackColor = true;
            this.B_PR_RqStatus.Click += new System.EventHandler(this.B_PR_RqStatus_Click);
            //
            //NUD_LoadTO
            //
            this.NUD_LoadTO.Location = new System.Drawing.Point(354, 13);
            this.NUD_LoadTO.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_LoadTO.Name = "NUD_LoadTO";
            this.NUD_LoadTO.Size = new System.Drawing.Size(64, 27);
            this.NUD_LoadTO.TabIndex = 2;
            this.NUD_LoadTO.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip_PrTest.SetToolTip(this.NUD_LoadTO, "ТАЙМАУТ ОЖИДАНИЯ БЛАНКА");
            this.NUD_LoadTO.Value = new decimal(new int[] {
                        20,
                        0,
                        0,
                        0});
            //
            //B_Pr_Clear
            //
            this.B_Pr_Clear.Location = new System.Drawing.Point(7, 6);
            this.B_Pr_Clear.Margin = new System.Windows.Forms.Padding(4);
            this.B_Pr_Clear.Name = "B_Pr_Clear";
            this.B_Pr_Clear.Size = new System.Drawing.Size(161, 38);
            this.B_Pr_Clear.TabIndex = 35;
            this.B_Pr_Clear.Text = "PR_Clear";
            this.B_Pr_Clear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip_PrTest.SetToolTip(this.B_Pr_Clear, "СБРОС ПРИНТЕРА И\r\nВЫБРОС БЛАНКА");
            this.B_Pr_Clear.UseVisualStyleBackColor = true;
            this.B_Pr_Clear.Click += new System.EventHandler(this.B_Pr_Clear_Click);
            //
            //B_PR_LoadD
            //
            this.B_PR_LoadD.Location = new System.Drawing.Point(185, 6);
            this.B_PR_LoadD.Margin = new System.Windows.Forms.Padding(4);
            this.B_PR_LoadD.Name = "B_PR_LoadD";
            this.B_PR_LoadD.Size = new System.Drawing.Size(161, 38);
            this.B_PR_LoadD.TabIndex = 32;
            this.B_PR_LoadD.Text = "PR_Load";
            this.B_PR_LoadD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip_PrTest.SetToolTip(this.B_PR_LoadD, "ЗАГРУЗКА БЛАНКА С ТАЙМАУТОМ");
            this.B_PR_LoadD.UseVisualStyleBackColor = true;
            this.B_PR_LoadD.Click += new System.EventHandler(this.B_PR_LoadD_Click);
            //
            //tabPage12
            //
            this.tabPage12.BackColor = System.Drawing.Color.Gainsboro;
            this.tabPage12.Controls.Add(this.groupBox20);
            this.tabPage12.Controls.Add(this.groupBox19);
            this.tabPage12.Controls.Add(this.b_ReWriteZ);
            this.tabPage12.Controls.Add(this.b_Fill);
            this.tabPage12.Controls.Add(this.groupBox18);
            this.tabPage12.Location = new System.Drawing.Point(4, 29);
            this.tabPage12.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage12.Size = new System.Drawing.Size(991, 448);
            this.tabPage12.TabIndex = 1;
            this.tabPage12.Text = "RFID TEST";
            //
            //groupBox20
            //
            this.groupBox20.Controls.Add(this.button1);
            this.groupBox20.Controls.Add(this.label_UID);
            this.groupBox20.Location = new System.Drawing.Point(29, 153);
            this.groupBox20.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox20.Size = new System.Drawing.Size(949, 75);
            this.groupBox20.TabIndex = 49;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "RFID метка";
            //
            //button1
            //
            this.button1.Location = new System.Drawing.Point(768, 18);
            this.button1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(137, 47);
            this.button1.TabIndex = 46;
            this.button1.Text = "Find Mifare 1k";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            //
            //label_UID
            //
            this.label_UID.AutoSize = true;
            this.label_UID.Location = new System.Drawing.Point(40, 33);
            this.label_UID.Name = "label_UID";
            this.label_UID.Size = new System.Drawing.Size(82, 20);
            this.label_UID.TabIndex = 0;
            this.label_UID.Text = "label_UID";
            //
            //groupBox19
            //
            this.groupBox19.Controls.Add(this.b_WriteSectors);
            this.groupBox19.Controls.Add(this.b_WriteZona);
            this.groupBox19.Controls.Add(this.NUD_Last);
            this.groupBox19.Controls.Add(this.label48);
            this.groupBox19.Controls.Add(this.button_ReadSectors);
            this.groupBox19.Controls.Add(this.label46);
            this.groupBox19.Controls.Add(this.button_ReadZona);
            this.groupBox19.Controls.Add(this.Cmbx_ZonaKey);
            this.groupBox19.Controls.Add(this.NUD_First);
            this.groupBox19.Controls.Add(this.label47);
            this.groupBox19.Controls.Add(this.NUD_ReptCnt);
            this.groupBox19.Location = new System.Drawing.Point(24, 18);
            this.groupBox19.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox19.Size = new System.Drawing.Size(957, 110);
            this.groupBox19.TabIndex = 48;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Параметры зоны        Ключ доступа";
            //
            //b_WriteSectors
            //
            this.b_WriteSectors.Location = new System.Drawing.Point(728, 69);
            this.b_WriteSectors.Margin = new System.Windows.Forms.Padding(4);
            this.b_WriteSectors.Name = "b_WriteSectors";
            this.b_WriteSectors.Size = new System.Drawing.Size(168, 37);
            this.b_WriteSectors.TabIndex = 47;
            this.b_WriteSectors.Text = "Write Sectors";
            this.b_WriteSectors.UseVisualStyleBackColor = true;
            this.b_WriteSectors.Click += new System.EventHandler(this.b_WriteSectors_Click);
            //
            //b_WriteZona
            //
            this.b_WriteZona.Location = new System.Drawing.Point(728, 18);
            this.b_WriteZona.Margin = new System.Windows.Forms.Padding(4);
            this.b_WriteZona.Name = "b_WriteZona";
            this.b_WriteZona.Size = new System.Drawing.Size(168, 37);
            this.b_WriteZona.TabIndex = 46;
            this.b_WriteZona.Text = "Write Zona";
            this.b_WriteZona.UseVisualStyleBackColor = true;
            this.b_WriteZona.Click += new System.EventHandler(this.b_WriteZona_Click);
            //
            //NUD_Last
            //
            this.NUD_Last.Location = new System.Drawing.Point(152, 69);
            this.NUD_Last.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_Last.Maximum = new decimal(new int[] {
                        15,
                        0,
                        0,
                        0});
            this.NUD_Last.Name = "NUD_Last";
            this.NUD_Last.Size = new System.Drawing.Size(59, 27);
            this.NUD_Last.TabIndex = 45;
            this.NUD_Last.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_Last.Value = new decimal(new int[] {
                        15,
                        0,
                        0,
                        0});
            //
            //label48
            //
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(252, 71);
            this.label48.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(113, 20);
            this.label48.TabIndex = 44;
            this.label48.Text = "Rept Counter:";
            //
            //button_ReadSectors
            //
            this.button_ReadSectors.Location = new System.Drawing.Point(547, 69);
            this.button_ReadSectors.Margin = new System.Windows.Forms.Padding(4);
            this.button_ReadSectors.Name = "button_ReadSectors";
            this.button_ReadSectors.Size = new System.Drawing.Size(168, 37);
            this.button_ReadSectors.TabIndex = 38;
            this.button_ReadSectors.Text = "Read Sectors";
            this.button_ReadSectors.UseVisualStyleBackColor = true;
            this.button_ReadSectors.Click += new System.EventHandler(this.button_ReadSectors_Click);
            //
            //label46
            //
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(8, 31);
            this.label46.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(102, 20);
            this.label46.TabIndex = 39;
            this.label46.Text = "First Sector:";
            //
            //button_ReadZona
            //
            this.button_ReadZona.Location = new System.Drawing.Point(547, 18);
            this.button_ReadZona.Margin = new System.Windows.Forms.Padding(4);
            this.button_ReadZona.Name = "button_ReadZona";
            this.button_ReadZona.Size = new System.Drawing.Size(168, 37);
            this.button_ReadZona.TabIndex = 37;
            this.button_ReadZona.Text = "Read Zona";
            this.button_ReadZona.UseVisualStyleBackColor = true;
            this.button_ReadZona.Click += new System.EventHandler(this.button_ReadZona_Click);
            //
            //Cmbx_ZonaKey
            //
            this.Cmbx_ZonaKey.FormattingEnabled = true;
            this.Cmbx_ZonaKey.Items.AddRange(new object[] {
                        "KeyA Transport",
                        "KeyA Express",
                        "KeyA User",
                        "KeyB Transport",
                        "KeyB Express",
                        "KeyB User"});
            this.Cmbx_ZonaKey.Location = new System.Drawing.Point(244, 27);
            this.Cmbx_ZonaKey.Margin = new System.Windows.Forms.Padding(4);
            this.Cmbx_ZonaKey.Name = "Cmbx_ZonaKey";
            this.Cmbx_ZonaKey.Size = new System.Drawing.Size(264, 28);
            this.Cmbx_ZonaKey.TabIndex = 43;
            //
            //NUD_First
            //
            this.NUD_First.Location = new System.Drawing.Point(152, 28);
            this.NUD_First.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_First.Maximum = new decimal(new int[] {
                        15,
                        0,
                        0,
                        0});
            this.NUD_First.Name = "NUD_First";
            this.NUD_First.Size = new System.Drawing.Size(59, 27);
            this.NUD_First.TabIndex = 41;
            this.NUD_First.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_First.Value = new decimal(new int[] {
                        4,
                        0,
                        0,
                        0});
            //
            //label47
            //
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(9, 71);
            this.label47.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(101, 20);
            this.label47.TabIndex = 40;
            this.label47.Text = "Last Sector:";
            //
            //NUD_ReptCnt
            //
            this.NUD_ReptCnt.Location = new System.Drawing.Point(411, 69);
            this.NUD_ReptCnt.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_ReptCnt.Maximum = new decimal(new int[] {
                        20,
                        0,
                        0,
                        0});
            this.NUD_ReptCnt.Minimum = new decimal(new int[] {
                        1,
                        0,
                        0,
                        0});
            this.NUD_ReptCnt.Name = "NUD_ReptCnt";
            this.NUD_ReptCnt.Size = new System.Drawing.Size(59, 27);
            this.NUD_ReptCnt.TabIndex = 42;
            this.NUD_ReptCnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_ReptCnt.Value = new decimal(new int[] {
                        1,
                        0,
                        0,
                        0});
            //
            //b_ReWriteZ
            //
            this.b_ReWriteZ.Location = new System.Drawing.Point(69, 245);
            this.b_ReWriteZ.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.b_ReWriteZ.Name = "b_ReWriteZ";
            this.b_ReWriteZ.Size = new System.Drawing.Size(191, 47);
            this.b_ReWriteZ.TabIndex = 47;
            this.b_ReWriteZ.Text = "ReWrite Zona";
            this.b_ReWriteZ.UseVisualStyleBackColor = true;
            this.b_ReWriteZ.Click += new System.EventHandler(this.b_ReWriteZ_Click);
            //
            //b_Fill
            //
            this.b_Fill.Location = new System.Drawing.Point(627, 245);
            this.b_Fill.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.b_Fill.Name = "b_Fill";
            this.b_Fill.Size = new System.Drawing.Size(125, 47);
            this.b_Fill.TabIndex = 45;
            this.b_Fill.Text = "Fill Zona";
            this.b_Fill.UseVisualStyleBackColor = true;
            this.b_Fill.Click += new System.EventHandler(this.b_Fill_Click);
            //
            //groupBox18
            //
            this.groupBox18.BackColor = System.Drawing.Color.Silver;
            this.groupBox18.Controls.Add(this.textBox_Send);
            this.groupBox18.Controls.Add(this.label49);
            this.groupBox18.Controls.Add(this.NUD_KadrNum);
            this.groupBox18.Controls.Add(this.B_RF_Send);
            this.groupBox18.Controls.Add(this.comboBox_Send);
            this.groupBox18.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox18.Location = new System.Drawing.Point(3, 311);
            this.groupBox18.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox18.Size = new System.Drawing.Size(985, 135);
            this.groupBox18.TabIndex = 36;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Выполнение команд";
            //
            //textBox_Send
            //
            this.textBox_Send.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBox_Send.Font = new System.Drawing.Font("Consolas", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Send.Location = new System.Drawing.Point(3, 58);
            this.textBox_Send.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_Send.Multiline = true;
            this.textBox_Send.Name = "textBox_Send";
            this.textBox_Send.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Send.Size = new System.Drawing.Size(979, 75);
            this.textBox_Send.TabIndex = 37;
            //
            //label49
            //
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(584, 29);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(44, 20);
            this.label49.TabIndex = 3;
            this.label49.Text = "Kadr";
            //
            //NUD_KadrNum
            //
            this.NUD_KadrNum.Location = new System.Drawing.Point(634, 27);
            this.NUD_KadrNum.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.NUD_KadrNum.Maximum = new decimal(new int[] {
                        255,
                        0,
                        0,
                        0});
            this.NUD_KadrNum.Minimum = new decimal(new int[] {
                        1,
                        0,
                        0,
                        0});
            this.NUD_KadrNum.Name = "NUD_KadrNum";
            this.NUD_KadrNum.Size = new System.Drawing.Size(55, 27);
            this.NUD_KadrNum.TabIndex = 2;
            this.NUD_KadrNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NUD_KadrNum.Value = new decimal(new int[] {
                        1,
                        0,
                        0,
                        0});
            //
            //B_RF_Send
            //
            this.B_RF_Send.Location = new System.Drawing.Point(767, 23);
            this.B_RF_Send.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.B_RF_Send.Name = "B_RF_Send";
            this.B_RF_Send.Size = new System.Drawing.Size(75, 29);
            this.B_RF_Send.TabIndex = 36;
            this.B_RF_Send.Text = "SEND";
            this.B_RF_Send.UseVisualStyleBackColor = true;
            this.B_RF_Send.Click += new System.EventHandler(this.B_RF_Send_Click);
            //
            //comboBox_Send
            //
            this.comboBox_Send.AllowDrop = true;
            this.comboBox_Send.Font = new System.Drawing.Font("Consolas", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comboBox_Send.FormattingEnabled = true;
            this.comboBox_Send.Items.AddRange(new object[] {
                        "05 01 ",
                        "0E ",
                        "1C 22 30 22",
                        "1C 22 31 22",
                        "1C 22 32 22"});
            this.comboBox_Send.Location = new System.Drawing.Point(5, 26);
            this.comboBox_Send.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBox_Send.Name = "comboBox_Send";
            this.comboBox_Send.Size = new System.Drawing.Size(573, 26);
            this.comboBox_Send.TabIndex = 35;
            //
            //tabPage15
            //
            this.tabPage15.Controls.Add(this.tableLayoutPanel4);
            this.tabPage15.Location = new System.Drawing.Point(4, 29);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage15.Size = new System.Drawing.Size(991, 448);
            this.tabPage15.TabIndex = 3;
            this.tabPage15.Text = "AllUsersPAR";
            this.tabPage15.UseVisualStyleBackColor = true;
            //
            //tableLayoutPanel4
            //
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.5f));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.5f));
            this.tableLayoutPanel4.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(985, 442);
            this.tableLayoutPanel4.TabIndex = 0;
            //
            //panel2
            //
            this.panel2.Controls.Add(this.checkedListBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(638, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(344, 436);
            this.panel2.TabIndex = 0;
            //
            //checkedListBox1
            //
            this.checkedListBox1.ContextMenuStrip = this.contextMenuStrip3;
            this.checkedListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Items.AddRange(new object[] {
                        "SP_PortName",
                        "SP_BaudRate",
                        "SP_DataBits",
                        "SP_Parity",
                        "SP_StopBits",
                        "BLT_LeftPoz",
                        "BLT_TopPoz",
                        "BLT_VertPozRdBK",
                        "BLT_HorPozRdBK",
                        "BLT_VertPozPrBK",
                        "BLT_HorPozPrBK",
                        "BL_VertPozFindRF",
                        "BLK_LeftPoz",
                        "BLK_TopPoz",
                        "BLK_VertPozPrBK",
                        "BLK_HorPozRdBK",
                        "BLK_VertPozRdBK",
                        "BLK_HorPozPrBK",
                        "BL_LQ_TypeFLG",
                        "BL_ShowFLG",
                        "AL_LogFileDir",
                        "AL_LogFileLim",
                        "AL_UseLogFile",
                        "AL_LogLevel",
                        "AL_ShowLevel",
                        "AL_Form_Widht",
                        "AL_Form_Height"});
            this.checkedListBox1.Location = new System.Drawing.Point(0, 0);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(344, 436);
            this.checkedListBox1.TabIndex = 10;
            this.checkedListBox1.SelectedIndexChanged += new System.EventHandler(this.checkedListBox1_SelectedIndexChanged);
            //
            //contextMenuStrip3
            //
            this.contextMenuStrip3.Font = new System.Drawing.Font("Segoe UI", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.toolStripMenuItem3,
                        this.clearAllToolStripMenuItem,
                        this.selectAllToolStripMenuItem,
                        this.saveTabToolStripMenuItem});
            this.contextMenuStrip3.Name = "contextMenuStrip2";
            this.contextMenuStrip3.Size = new System.Drawing.Size(164, 116);
            //
            //toolStripMenuItem3
            //
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(163, 28);
            this.toolStripMenuItem3.Text = "Load Tab";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            //
            //clearAllToolStripMenuItem
            //
            this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
            this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(163, 28);
            this.clearAllToolStripMenuItem.Text = "Clear All";
            this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
            //
            //selectAllToolStripMenuItem
            //
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(163, 28);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            //
            //saveTabToolStripMenuItem
            //
            this.saveTabToolStripMenuItem.Name = "saveTabToolStripMenuItem";
            this.saveTabToolStripMenuItem.Size = new System.Drawing.Size(163, 28);
            this.saveTabToolStripMenuItem.Text = "Create Tab";
            this.saveTabToolStripMenuItem.Click += new System.EventHandler(this.saveTabToolStripMenuItem_Click);
            //
            //panel3
            //
            this.panel3.BackColor = System.Drawing.Color.Gainsboro;
            this.panel3.Controls.Add(this.button_LoadSetting);
            this.panel3.Controls.Add(this.button_WritePar);
            this.panel3.Controls.Add(this.label51);
            this.panel3.Controls.Add(this.label50);
            this.panel3.Controls.Add(this.label43);
            this.panel3.Controls.Add(this.textBox_Value);
            this.panel3.Controls.Add(this.textBox_Key);
            this.panel3.Controls.Add(this.textBox_Section);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(629, 436);
            this.panel3.TabIndex = 1;
            //
            //button_LoadSetting
            //
            this.button_LoadSetting.Location = new System.Drawing.Point(455, 139);
            this.button_LoadSetting.Name = "button_LoadSetting";
            this.button_LoadSetting.Size = new System.Drawing.Size(131, 33);
            this.button_LoadSetting.TabIndex = 14;
            this.button_LoadSetting.Text = "Load Setting";
            this.button_LoadSetting.UseVisualStyleBackColor = true;
            this.button_LoadSetting.Click += new System.EventHandler(this.button_LoadSetting_Click);
            //
            //button_WritePar
            //
            this.button_WritePar.Location = new System.Drawing.Point(455, 80);
            this.button_WritePar.Name = "button_WritePar";
            this.button_WritePar.Size = new System.Drawing.Size(131, 33);
            this.button_WritePar.TabIndex = 13;
            this.button_WritePar.Text = "WritePar";
            this.button_WritePar.UseVisualStyleBackColor = true;
            this.button_WritePar.Click += new System.EventHandler(this.button_WritePar_Click);
            //
            //label51
            //
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(470, 11);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(51, 20);
            this.label51.TabIndex = 12;
            this.label51.Text = "Value";
            //
            //label50
            //
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(271, 11);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(37, 20);
            this.label50.TabIndex = 11;
            this.label50.Text = "Key";
            //
            //label43
            //
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(62, 11);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(65, 20);
            this.label43.TabIndex = 10;
            this.label43.Text = "Section";
            //
            //textBox_Value
            //
            this.textBox_Value.Location = new System.Drawing.Point(428, 34);
            this.textBox_Value.Name = "textBox_Value";
            this.textBox_Value.Size = new System.Drawing.Size(189, 27);
            this.textBox_Value.TabIndex = 9;
            this.textBox_Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            //textBox_Key
            //
            this.textBox_Key.Location = new System.Drawing.Point(223, 34);
            this.textBox_Key.Name = "textBox_Key";
            this.textBox_Key.Size = new System.Drawing.Size(189, 27);
            this.textBox_Key.TabIndex = 8;
            this.textBox_Key.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            //textBox_Section
            //
            this.textBox_Section.Location = new System.Drawing.Point(17, 34);
            this.textBox_Section.Name = "textBox_Section";
            this.textBox_Section.Size = new System.Drawing.Size(189, 27);
            this.textBox_Section.TabIndex = 7;
            this.textBox_Section.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            //tabPage3
            //
            this.tabPage3.Controls.Add(this.tableLayoutPanel3);
            this.tabPage3.Location = new System.Drawing.Point(4, 29);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage3.Size = new System.Drawing.Size(1011, 489);
            this.tabPage3.TabIndex = 6;
            this.tabPage3.Text = "ЧТЕНИЕ ЗОНЫ ЭКСПРЕСС";
            //
            //tableLayoutPanel3
            //
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Gainsboro;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.textBox_ZonaExpr, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel5, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 2);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1005, 485);
            this.tableLayoutPanel3.TabIndex = 46;
            //
            //textBox_ZonaExpr
            //
            this.textBox_ZonaExpr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_ZonaExpr.Font = new System.Drawing.Font("Consolas", 10.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBox_ZonaExpr.Location = new System.Drawing.Point(3, 41);
            this.textBox_ZonaExpr.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox_ZonaExpr.Multiline = true;
            this.textBox_ZonaExpr.Name = "textBox_ZonaExpr";
            this.textBox_ZonaExpr.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_ZonaExpr.Size = new System.Drawing.Size(999, 442);
            this.textBox_ZonaExpr.TabIndex = 40;
            //
            //panel5
            //
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Controls.Add(this.l_VievMode);
            this.panel5.Controls.Add(this.b_FindRFIDtr);
            this.panel5.Controls.Add(this.b_ReadRFIDtr);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 2);
            this.panel5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(999, 35);
            this.panel5.TabIndex = 1;
            //
            //l_VievMode
            //
            this.l_VievMode.ContextMenuStrip = this.contextMenuStrip2;
            this.l_VievMode.Dock = System.Windows.Forms.DockStyle.Right;
            this.l_VievMode.Location = new System.Drawing.Point(764, 0);
            this.l_VievMode.Name = "l_VievMode";
            this.l_VievMode.Size = new System.Drawing.Size(235, 35);
            this.l_VievMode.TabIndex = 46;
            this.l_VievMode.Text = "Режим просмотра ТЕКСТ";
            this.l_VievMode.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            //
            //contextMenuStrip2
            //
            this.contextMenuStrip2.Font = new System.Drawing.Font("Segoe UI", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.vievToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(282, 32);
            //
            //vievToolStripMenuItem
            //
            this.vievToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.textToolStripMenuItem,
                        this.kodToolStripMenuItem});
            this.vievToolStripMenuItem.Name = "vievToolStripMenuItem";
            this.vievToolStripMenuItem.Size = new System.Drawing.Size(281, 28);
            this.vievToolStripMenuItem.Text = "Просмоит зоны ЕКСПРЕС";
            //
            //textToolStripMenuItem
            //
            this.textToolStripMenuItem.Checked = true;
            this.textToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.textToolStripMenuItem.Name = "textToolStripMenuItem";
            this.textToolStripMenuItem.Size = new System.Drawing.Size(112, 28);
            this.textToolStripMenuItem.Text = "Text";
            this.textToolStripMenuItem.Click += new System.EventHandler(this.textToolStripMenuItem_Click);
            //
            //kodToolStripMenuItem
            //
            this.kodToolStripMenuItem.Name = "kodToolStripMenuItem";
            this.kodToolStripMenuItem.Size = new System.Drawing.Size(112, 28);
            this.kodToolStripMenuItem.Text = "Kod";
            this.kodToolStripMenuItem.Click += new System.EventHandler(this.kodToolStripMenuItem_Click);
            //
            //b_FindRFIDtr
            //
            this.b_FindRFIDtr.Location = new System.Drawing.Point(3, 0);
            this.b_FindRFIDtr.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.b_FindRFIDtr.Name = "b_FindRFIDtr";
            this.b_FindRFIDtr.Size = new System.Drawing.Size(140, 34);
            this.b_FindRFIDtr.TabIndex = 39;
            this.b_FindRFIDtr.Text = "Поиск";
            this.b_FindRFIDtr.UseVisualStyleBackColor = true;
            this.b_FindRFIDtr.Click += new System.EventHandler(this.b_FindRFIDtr_Click);
            //
            //b_ReadRFIDtr
            //
            this.b_ReadRFIDtr.Location = new System.Drawing.Point(168, 0);
            this.b_ReadRFIDtr.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.b_ReadRFIDtr.Name = "b_ReadRFIDtr";
            this.b_ReadRFIDtr.Size = new System.Drawing.Size(157, 34);
            this.b_ReadRFIDtr.TabIndex = 40;
            this.b_ReadRFIDtr.Text = "Чтение";
            this.b_ReadRFIDtr.UseVisualStyleBackColor = true;
            this.b_ReadRFIDtr.Click += new System.EventHandler(this.b_ReadRFIDtr_Click);
            //
            //serialPort1
            //
            this.serialPort1.ReadTimeout = 50;
            this.serialPort1.ErrorReceived += new System.IO.Ports.SerialErrorReceivedEventHandler(this.serialPort1_ErrorReceived);
            this.serialPort1.PinChanged += new System.IO.Ports.SerialPinChangedEventHandler(this.serialPort1_PinChanged);
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            //
            //timer1
            //
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            //BGW_DispStatus
            //
            this.BGW_DispStatus.DoWork += new System.ComponentModel.DoWorkEventHandler(BGW_DispStatus_DoWork);
            //
            //FileSystemWatcher1
            //
            this.FileSystemWatcher1.EnableRaisingEvents = true;
            this.FileSystemWatcher1.Filter = "*.cmd";
            this.FileSystemWatcher1.NotifyFilter = System.IO.NotifyFilters.FileName;
            this.FileSystemWatcher1.Path = System.IO.Path.GetPathRoot(ExDir);
            this.FileSystemWatcher1.SynchronizingObject = this;
            this.FileSystemWatcher1.Changed += new System.IO.FileSystemEventHandler(this.FileSystemWatcher1_Changed);
            this.FileSystemWatcher1.Created += new System.IO.FileSystemEventHandler(this.FileSystemWatcher1_Created);
            this.FileSystemWatcher1.Renamed += new System.IO.RenamedEventHandler(this.FileSystemWatcher1_Renamed);
            //
            //OpenFileDialog1
            //
            this.OpenFileDialog1.FileName = "OpenFileDialog1";
            //
            //toolTip_PrTest
            //
            this.toolTip_PrTest.BackColor = System.Drawing.Color.Yellow;
            this.toolTip_PrTest.ForeColor = System.Drawing.SystemColors.Desktop;
            this.toolTip_PrTest.IsBalloon = true;
            //
            //Form1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8.0f, 16.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1025, 622);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "Form1";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel_Status.ResumeLayout(false);
            this.panel_Status.PerformLayout();
            this.StatusStrip1.ResumeLayout(false);
            this.StatusStrip1.PerformLayout();
            this.panel_Menu.ResumeLayout(false);
            this.panel_Menu.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.panel_Main.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.GroupBox5.ResumeLayout(false);
            this.GroupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLT_VertPozPrBK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLT_HorPozPrBK)).EndInit();
            this.GroupBox6.ResumeLayout(false);
            this.GroupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLT_TopPoz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLT_LeftPoz)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.GroupBox9.ResumeLayout(false);
            this.GroupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BL_VertPozFindRF)).EndInit();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLK_VertPozPrBK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLK_HorPozPrBK)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLK_TopPoz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLK_LeftPoz)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLK_VertPozRdBK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLK_HorPozRdBK)).EndInit();
            this.panel_KorCtrl.ResumeLayout(false);
            this.GroupBox10.ResumeLayout(false);
            this.GroupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_kFndBarVertPoz)).EndInit();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLT_VertPozRdBK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLT_HorPozRdBK)).EndInit();
            this.GroupBox8.ResumeLayout(false);
            this.GroupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_tFndBarVertPoz)).EndInit();
            this.panel_TrbCtrl.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox_SPmode.ResumeLayout(false);
            this.groupBoxRTS_DTR.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPage14.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tabControl4.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_B_PR_LeftPoz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_AbsPozLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_AbsPozVert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_LoadTO)).EndInit();
            this.tabPage12.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Last)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_First)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_ReptCnt)).EndInit();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KadrNum)).EndInit();
            this.tabPage15.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FileSystemWatcher1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
