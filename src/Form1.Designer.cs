using System;

namespace TALTEVIO
{
    public partial class Form1
    {
        /// <summary>
        /// Creates every control, lays out the window frame, the menus, the status line and the
        /// requisition page, then hands over to InitializeComponentPart2, Part3 and Part4.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Status = new System.Windows.Forms.Panel();
            this.panel_Main = new System.Windows.Forms.Panel();
            this.panel_Menu = new System.Windows.Forms.Panel();
            this.label_PrStatus = new System.Windows.Forms.Label();
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.LogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ShowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.SetBarPozToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blankLQSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rFIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImageListBT = new System.Windows.Forms.ImageList(this.components);
            this.zonaControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label_Answer = new System.Windows.Forms.Label();
            this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.TS_RTS_ON = new System.Windows.Forms.ToolStripStatusLabel();
            this.TS_RTS_OFF = new System.Windows.Forms.ToolStripStatusLabel();
            this.TS_CTS_ON = new System.Windows.Forms.ToolStripStatusLabel();
            this.TS_CTS_OFF = new System.Windows.Forms.ToolStripStatusLabel();
            this.TS_DTR_ON = new System.Windows.Forms.ToolStripStatusLabel();
            this.TS_DTR_OFF = new System.Windows.Forms.ToolStripStatusLabel();
            this.TS_DSR_ON = new System.Windows.Forms.ToolStripStatusLabel();
            this.TS_DSR_OFF = new System.Windows.Forms.ToolStripStatusLabel();
            this.TS_DCD_ON = new System.Windows.Forms.ToolStripStatusLabel();
            this.TS_DCD_OFF = new System.Windows.Forms.ToolStripStatusLabel();
            this.TS_Gep = new System.Windows.Forms.ToolStripStatusLabel();
            this.TS_PortPar = new System.Windows.Forms.ToolStripStatusLabel();
            this.TS_Open = new System.Windows.Forms.ToolStripStatusLabel();
            this.TS_Close = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.GroupBox10 = new System.Windows.Forms.GroupBox();
            this.CmBx_kFndBarVertPoz = new System.Windows.Forms.ComboBox();
            this.Label26 = new System.Windows.Forms.Label();
            this.NUD_kFndBarVertPoz = new System.Windows.Forms.NumericUpDown();
            this.Label31 = new System.Windows.Forms.Label();
            this.B_FindBarK = new System.Windows.Forms.Button();
            this.Label39 = new System.Windows.Forms.Label();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.Label25 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox_SPmode = new System.Windows.Forms.GroupBox();
            this.Cmbx_SP_Mode = new System.Windows.Forms.ComboBox();
            this.groupBoxRTS_DTR = new System.Windows.Forms.GroupBox();
            this.Cmbx_SP_RTS = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.Cmbx_SP_DTR = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.B_DefPortRFID = new System.Windows.Forms.Button();
            this.B_DefPortPrinter = new System.Windows.Forms.Button();
            this.B_CancelPort = new System.Windows.Forms.Button();
            this.B_SavePort = new System.Windows.Forms.Button();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.radioButton_BitSyncOFF = new System.Windows.Forms.RadioButton();
            this.radioButton_BitSyncON = new System.Windows.Forms.RadioButton();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.radioButton_Windows1251 = new System.Windows.Forms.RadioButton();
            this.radioButton_Dos866 = new System.Windows.Forms.RadioButton();
            this.B_Cancel_LQS = new System.Windows.Forms.Button();
            this.B_Save_LQS = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.radioButton_HideDial = new System.Windows.Forms.RadioButton();
            this.radioButton_ShowDial = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.radioButton_DRAFT_ON = new System.Windows.Forms.RadioButton();
            this.radioButton_LQ_ON = new System.Windows.Forms.RadioButton();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.BGW_DispStatus = new System.ComponentModel.BackgroundWorker();
            this.FileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.testModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.vievToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kodToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl4 = new System.Windows.Forms.TabControl();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.b_ReWriteZ = new System.Windows.Forms.Button();
            this.b_Fill = new System.Windows.Forms.Button();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.textBox_Send = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.NUD_KadrNum = new System.Windows.Forms.NumericUpDown();
            this.B_RF_Send = new System.Windows.Forms.Button();
            this.comboBox_Send = new System.Windows.Forms.ComboBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.execInstrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel5 = new System.Windows.Forms.Panel();
            this.l_VievMode = new System.Windows.Forms.Label();
            this.b_FindRFIDtr = new System.Windows.Forms.Button();
            this.b_ReadRFIDtr = new System.Windows.Forms.Button();
            this.textBox_ZonaExpr = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.Cmbx_SP_Port = new System.Windows.Forms.ComboBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.Cmbx_SP_Rate = new System.Windows.Forms.ComboBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.Cmbx_SP_FlowCtrl = new System.Windows.Forms.ComboBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.Cmbx_SP_StopBits = new System.Windows.Forms.ComboBox();
            this.Cmbx_SP_Parity = new System.Windows.Forms.ComboBox();
            this.Cmbx_SP_DataBits = new System.Windows.Forms.ComboBox();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.B_PR_ReadApoz = new System.Windows.Forms.Button();
            this.B_PR_PrintSTR = new System.Windows.Forms.Button();
            this.B_PR_PrintBAR = new System.Windows.Forms.Button();
            this.B_PR_ReadBAR = new System.Windows.Forms.Button();
            this.B_PR_ReadST = new System.Windows.Forms.Button();
            this.B_PR_LisLen = new System.Windows.Forms.Button();
            this.B_PR_RqStatus = new System.Windows.Forms.Button();
            this.B_PR_LeftPoz = new System.Windows.Forms.Button();
            this.B_PR_AbsPoz = new System.Windows.Forms.Button();
            this.B_Pr_Clear = new System.Windows.Forms.Button();
            this.B_PR_Print = new System.Windows.Forms.Button();
            this.B_PR_DocPrint = new System.Windows.Forms.Button();
            this.B_PR_LoadD = new System.Windows.Forms.Button();
            this.Cmbx_B_SelAbsPoz = new System.Windows.Forms.ComboBox();
            this.Cmbx_B_PR_Print = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.NUD_AbsPozLeft = new System.Windows.Forms.NumericUpDown();
            this.NUD_B_PR_LeftPoz = new System.Windows.Forms.NumericUpDown();
            this.label45 = new System.Windows.Forms.Label();
            this.NUD_AbsPozVert = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.NUD_LoadTO = new System.Windows.Forms.NumericUpDown();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.b_WriteSectors = new System.Windows.Forms.Button();
            this.b_WriteZona = new System.Windows.Forms.Button();
            this.NUD_Last = new System.Windows.Forms.NumericUpDown();
            this.label48 = new System.Windows.Forms.Label();
            this.button_ReadSectors = new System.Windows.Forms.Button();
            this.label46 = new System.Windows.Forms.Label();
            this.button_ReadZona = new System.Windows.Forms.Button();
            this.Cmbx_ZonaKey = new System.Windows.Forms.ComboBox();
            this.NUD_First = new System.Windows.Forms.NumericUpDown();
            this.label47 = new System.Windows.Forms.Label();
            this.NUD_ReptCnt = new System.Windows.Forms.NumericUpDown();
            this.panel_KorCtrl = new System.Windows.Forms.Panel();
            this.B_SaveRBK_Kor = new System.Windows.Forms.Button();
            this.B_CancelRBK_Kor = new System.Windows.Forms.Button();
            this.B_SetDefRBK_Kor = new System.Windows.Forms.Button();
            this.B_ReadBarK = new System.Windows.Forms.Button();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.CmBx_BLK_VertPozRdBK = new System.Windows.Forms.ComboBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.Label11 = new System.Windows.Forms.Label();
            this.NUD_BLK_VertPozRdBK = new System.Windows.Forms.NumericUpDown();
            this.NUD_BLK_HorPozRdBK = new System.Windows.Forms.NumericUpDown();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.panel_TrbCtrl = new System.Windows.Forms.Panel();
            this.B_SaveRBK_Trb = new System.Windows.Forms.Button();
            this.B_CancelRBK_Trb = new System.Windows.Forms.Button();
            this.B_SetDefRBK_Trb = new System.Windows.Forms.Button();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.CmBx_BLT_VertPozRdBK = new System.Windows.Forms.ComboBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.Label14 = new System.Windows.Forms.Label();
            this.NUD_BLT_VertPozRdBK = new System.Windows.Forms.NumericUpDown();
            this.NUD_BLT_HorPozRdBK = new System.Windows.Forms.NumericUpDown();
            this.Label15 = new System.Windows.Forms.Label();
            this.Label16 = new System.Windows.Forms.Label();
            this.GroupBox8 = new System.Windows.Forms.GroupBox();
            this.CmBx_tFndBarVertPoz = new System.Windows.Forms.ComboBox();
            this.Label29 = new System.Windows.Forms.Label();
            this.NUD_tFndBarVertPoz = new System.Windows.Forms.NumericUpDown();
            this.Label30 = new System.Windows.Forms.Label();
            this.B_FindBarT = new System.Windows.Forms.Button();
            this.B_ReadBarT = new System.Windows.Forms.Button();
            this.B_SetDefTrb = new System.Windows.Forms.Button();
            this.B_CancelTrb = new System.Windows.Forms.Button();
            this.B_SaveTrb = new System.Windows.Forms.Button();
            this.Label34 = new System.Windows.Forms.Label();
            this.GroupBox5 = new System.Windows.Forms.GroupBox();
            this.CmBx_BLT_VertPozPrBK = new System.Windows.Forms.ComboBox();
            this.Label17 = new System.Windows.Forms.Label();
            this.NUD_BLT_VertPozPrBK = new System.Windows.Forms.NumericUpDown();
            this.Label18 = new System.Windows.Forms.Label();
            this.NUD_BLT_HorPozPrBK = new System.Windows.Forms.NumericUpDown();
            this.Label19 = new System.Windows.Forms.Label();
            this.Label20 = new System.Windows.Forms.Label();
            this.GroupBox6 = new System.Windows.Forms.GroupBox();
            this.CmBx_BLT_TopPoz = new System.Windows.Forms.ComboBox();
            this.Label21 = new System.Windows.Forms.Label();
            this.NUD_BLT_TopPoz = new System.Windows.Forms.NumericUpDown();
            this.Label22 = new System.Windows.Forms.Label();
            this.NUD_BLT_LeftPoz = new System.Windows.Forms.NumericUpDown();
            this.Label23 = new System.Windows.Forms.Label();
            this.Label24 = new System.Windows.Forms.Label();
            this.B_SetDefRF = new System.Windows.Forms.Button();
            this.B_CancelRF = new System.Windows.Forms.Button();
            this.B_SaveRF = new System.Windows.Forms.Button();
            this.Label38 = new System.Windows.Forms.Label();
            this.GroupBox9 = new System.Windows.Forms.GroupBox();
            this.CmBx_BL_VertPozFindRF = new System.Windows.Forms.ComboBox();
            this.Label33 = new System.Windows.Forms.Label();
            this.NUD_BL_VertPozFindRF = new System.Windows.Forms.NumericUpDown();
            this.Label35 = new System.Windows.Forms.Label();
            this.B_SetDefKor = new System.Windows.Forms.Button();
            this.B_CancelKor = new System.Windows.Forms.Button();
            this.B_SaveKor = new System.Windows.Forms.Button();
            this.Label32 = new System.Windows.Forms.Label();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.CmBx_BLK_VertPozPrBK = new System.Windows.Forms.ComboBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.NUD_BLK_VertPozPrBK = new System.Windows.Forms.NumericUpDown();
            this.Label9 = new System.Windows.Forms.Label();
            this.NUD_BLK_HorPozPrBK = new System.Windows.Forms.NumericUpDown();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.CmBx_BLK_TopPoz = new System.Windows.Forms.ComboBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.NUD_BLK_TopPoz = new System.Windows.Forms.NumericUpDown();
            this.Label7 = new System.Windows.Forms.Label();
            this.NUD_BLK_LeftPoz = new System.Windows.Forms.NumericUpDown();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.label_UID = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button_WritePar = new System.Windows.Forms.Button();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.textBox_Value = new System.Windows.Forms.TextBox();
            this.textBox_Key = new System.Windows.Forms.TextBox();
            this.textBox_Section = new System.Windows.Forms.TextBox();
            this.button_LoadSetting = new System.Windows.Forms.Button();
            this.button_CmdTst = new System.Windows.Forms.Button();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.saveSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.toolTip_PrTest = new System.Windows.Forms.ToolTip(this.components);
            this.textBox_PrBar = new System.Windows.Forms.TextBox();
            this.textBox_PrStr = new System.Windows.Forms.TextBox();
            this.b_PR_PrintBAR_AP = new System.Windows.Forms.Button();
            this.button_ReadPar = new System.Windows.Forms.Button();
            this.button_ExistPar = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_Status.SuspendLayout();
            this.StatusStrip1.SuspendLayout();
            this.panel_Menu.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.MenuStrip1.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.GroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLT_VertPozPrBK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLT_HorPozPrBK)).BeginInit();
            this.GroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLT_TopPoz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLT_LeftPoz)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.GroupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BL_VertPozFindRF)).BeginInit();
            this.tabPage7.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLK_VertPozPrBK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLK_HorPozPrBK)).BeginInit();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLK_TopPoz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLK_LeftPoz)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLK_VertPozRdBK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLK_HorPozRdBK)).BeginInit();
            this.panel_KorCtrl.SuspendLayout();
            this.GroupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_kFndBarVertPoz)).BeginInit();
            this.tabPage9.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLT_VertPozRdBK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_BLT_HorPozRdBK)).BeginInit();
            this.GroupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_tFndBarVertPoz)).BeginInit();
            this.panel_TrbCtrl.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox_SPmode.SuspendLayout();
            this.groupBoxRTS_DTR.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.groupBox21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_B_PR_LeftPoz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_AbsPozLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_AbsPozVert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_LoadTO)).BeginInit();
            this.tabPage12.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Last)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_First)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_ReptCnt)).BeginInit();
            this.groupBox18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_KadrNum)).BeginInit();
            this.tabPage15.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FileSystemWatcher1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel_Menu, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_Main, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel_Status, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1025, 622);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel_Status
            // 
            this.panel_Status.Controls.Add(this.label_Answer);
            this.panel_Status.Controls.Add(this.label_PrStatus);
            this.panel_Status.Controls.Add(this.StatusStrip1);
            this.panel_Status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Status.Location = new System.Drawing.Point(3, 560);
            this.panel_Status.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_Status.Name = "panel_Status";
            this.panel_Status.Size = new System.Drawing.Size(1019, 60);
            this.panel_Status.TabIndex = 2;
            // 
            // label_Answer
            // 
            this.label_Answer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Answer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Answer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_Answer.Location = new System.Drawing.Point(260, 0);
            this.label_Answer.Name = "label_Answer";
            this.label_Answer.Size = new System.Drawing.Size(759, 34);
            this.label_Answer.TabIndex = 1;
            this.label_Answer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_PrStatus
            // 
            this.label_PrStatus.BackColor = System.Drawing.Color.LightGreen;
            this.label_PrStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_PrStatus.ContextMenuStrip = this.contextMenuStrip1;
            this.label_PrStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_PrStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_PrStatus.Location = new System.Drawing.Point(0, 0);
            this.label_PrStatus.Name = "label_PrStatus";
            this.label_PrStatus.Size = new System.Drawing.Size(260, 34);
            this.label_PrStatus.TabIndex = 0;
            this.label_PrStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testModeToolStripMenuItem,
            this.workModeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(330, 60);
            // 
            // testModeToolStripMenuItem
            // 
            this.testModeToolStripMenuItem.Name = "testModeToolStripMenuItem";
            this.testModeToolStripMenuItem.Size = new System.Drawing.Size(329, 28);
            this.testModeToolStripMenuItem.Text = "Режим установок и тестирования";
            this.testModeToolStripMenuItem.Click += new System.EventHandler(this.testModeToolStripMenuItem_Click);
            // 
            // workModeToolStripMenuItem
            // 
            this.workModeToolStripMenuItem.Enabled = false;
            this.workModeToolStripMenuItem.Name = "workModeToolStripMenuItem";
            this.workModeToolStripMenuItem.Size = new System.Drawing.Size(329, 28);
            this.workModeToolStripMenuItem.Text = "Основной режим работы";
            this.workModeToolStripMenuItem.Click += new System.EventHandler(this.workModeToolStripMenuItem_Click);
            // 
            // StatusStrip1
            // 
            this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TS_RTS_ON,
            this.TS_RTS_OFF,
            this.TS_CTS_ON,
            this.TS_CTS_OFF,
            this.TS_DTR_ON,
            this.TS_DTR_OFF,
            this.TS_DSR_ON,
            this.TS_DSR_OFF,
            this.TS_DCD_ON,
            this.TS_DCD_OFF,
            this.TS_Gep,
            this.TS_PortPar,
            this.TS_Open,
            this.TS_Close,
            this.toolStripStatusLabel2});
            this.StatusStrip1.Location = new System.Drawing.Point(0, 34);
            this.StatusStrip1.Name = "StatusStrip1";
            this.StatusStrip1.Size = new System.Drawing.Size(1019, 26);
            this.StatusStrip1.SizingGrip = false;
            this.StatusStrip1.TabIndex = 2;
            this.StatusStrip1.Text = "StatusStrip1";
            // 
            // TS_RTS_ON
            // 
            this.TS_RTS_ON.BackColor = System.Drawing.Color.LightGreen;
            this.TS_RTS_ON.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.TS_RTS_ON.Name = "TS_RTS_ON";
            this.TS_RTS_ON.Size = new System.Drawing.Size(38, 20);
            this.TS_RTS_ON.Text = "RTS";
            this.TS_RTS_ON.Visible = false;
            // 
            // TS_RTS_OFF
            // 
            this.TS_RTS_OFF.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.TS_RTS_OFF.ForeColor = System.Drawing.SystemColors.GrayText;
            this.TS_RTS_OFF.Name = "TS_RTS_OFF";
            this.TS_RTS_OFF.Size = new System.Drawing.Size(38, 20);
            this.TS_RTS_OFF.Text = "RTS";
            // 
            // TS_CTS_ON
            // 
            this.TS_CTS_ON.BackColor = System.Drawing.Color.LightGreen;
            this.TS_CTS_ON.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.TS_CTS_ON.Name = "TS_CTS_ON";
            this.TS_CTS_ON.Size = new System.Drawing.Size(38, 20);
            this.TS_CTS_ON.Text = "CTS";
            this.TS_CTS_ON.Visible = false;
            // 
            // TS_CTS_OFF
            // 
            this.TS_CTS_OFF.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.TS_CTS_OFF.ForeColor = System.Drawing.SystemColors.GrayText;
            this.TS_CTS_OFF.Name = "TS_CTS_OFF";
            this.TS_CTS_OFF.Size = new System.Drawing.Size(38, 20);
            this.TS_CTS_OFF.Text = "CTS";
            // 
            // TS_DTR_ON
            // 
            this.TS_DTR_ON.BackColor = System.Drawing.Color.LightGreen;
            this.TS_DTR_ON.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.TS_DTR_ON.Name = "TS_DTR_ON";
            this.TS_DTR_ON.Size = new System.Drawing.Size(38, 20);
            this.TS_DTR_ON.Text = "DTR";
            this.TS_DTR_ON.Visible = false;
            // 
            // TS_DTR_OFF
            // 
            this.TS_DTR_OFF.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.TS_DTR_OFF.ForeColor = System.Drawing.SystemColors.GrayText;
            this.TS_DTR_OFF.Name = "TS_DTR_OFF";
            this.TS_DTR_OFF.Size = new System.Drawing.Size(38, 20);
            this.TS_DTR_OFF.Text = "DTR";
            // 
            // TS_DSR_ON
            // 
            this.TS_DSR_ON.BackColor = System.Drawing.Color.LightGreen;
            this.TS_DSR_ON.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.TS_DSR_ON.Name = "TS_DSR_ON";
            this.TS_DSR_ON.Size = new System.Drawing.Size(38, 20);
            this.TS_DSR_ON.Text = "DSR";
            this.TS_DSR_ON.Visible = false;
            // 
            // TS_DSR_OFF
            // 
            this.TS_DSR_OFF.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.TS_DSR_OFF.ForeColor = System.Drawing.SystemColors.GrayText;
            this.TS_DSR_OFF.Name = "TS_DSR_OFF";
            this.TS_DSR_OFF.Size = new System.Drawing.Size(38, 20);
            this.TS_DSR_OFF.Text = "DSR";
            // 
            // TS_DCD_ON
            // 
            this.TS_DCD_ON.BackColor = System.Drawing.Color.LightGreen;
            this.TS_DCD_ON.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.TS_DCD_ON.Name = "TS_DCD_ON";
            this.TS_DCD_ON.Size = new System.Drawing.Size(38, 20);
            this.TS_DCD_ON.Text = "DCD";
            this.TS_DCD_ON.Visible = false;
            // 
            // TS_DCD_OFF
            // 
            this.TS_DCD_OFF.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.TS_DCD_OFF.ForeColor = System.Drawing.SystemColors.GrayText;
            this.TS_DCD_OFF.Name = "TS_DCD_OFF";
            this.TS_DCD_OFF.Size = new System.Drawing.Size(38, 20);
            this.TS_DCD_OFF.Text = "DCD";
            // 
            // TS_Gep
            // 
            this.TS_Gep.Name = "TS_Gep";
            this.TS_Gep.Size = new System.Drawing.Size(600, 20);
            this.TS_Gep.Spring = true;
            // 
            // TS_PortPar
            // 
            this.TS_PortPar.Name = "TS_PortPar";
            this.TS_PortPar.Size = new System.Drawing.Size(0, 20);
            // 
            // TS_Open
            // 
            this.TS_Open.BackColor = System.Drawing.Color.LightGreen;
            this.TS_Open.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.TS_Open.Name = "TS_Open";
            this.TS_Open.Size = new System.Drawing.Size(95, 20);
            this.TS_Open.Text = "Порт открыт";
            this.TS_Open.Visible = false;
            // 
            // TS_Close
            // 
            this.TS_Close.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.TS_Close.Name = "TS_Close";
            this.TS_Close.Size = new System.Drawing.Size(95, 20);
            this.TS_Close.Text = "Порт закрыт";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(0, 20);
            // 
            // panel_Menu
            // 
            this.panel_Menu.Controls.Add(this.MenuStrip1);
            this.panel_Menu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Menu.Location = new System.Drawing.Point(3, 2);
            this.panel_Menu.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_Menu.Name = "panel_Menu";
            this.panel_Menu.Size = new System.Drawing.Size(1019, 28);
            this.panel_Menu.TabIndex = 0;
            // 
            // MenuStrip1
            // 
            this.MenuStrip1.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FiToolStripMenuItem,
            this.LogToolStripMenuItem,
            this.PortToolStripMenuItem});
            this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip1.Name = "MenuStrip1";
            this.MenuStrip1.Size = new System.Drawing.Size(1019, 28);
            this.MenuStrip1.TabIndex = 0;
            this.MenuStrip1.Text = "MenuStrip1";
            // 
            // FiToolStripMenuItem
            // 
            this.FiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AboutToolStripMenuItem,
            this.ToolStripMenuItem1,
            this.saveSettingToolStripMenuItem,
            this.ToolStripMenuItem2,
            this.ExitToolStripMenuItem});
            this.FiToolStripMenuItem.Name = "FiToolStripMenuItem";
            this.FiToolStripMenuItem.Size = new System.Drawing.Size(62, 24);
            this.FiToolStripMenuItem.Text = "Файл";
            // 
            // AboutToolStripMenuItem
            // 
            this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            this.AboutToolStripMenuItem.Size = new System.Drawing.Size(250, 28);
            this.AboutToolStripMenuItem.Text = "О программе";
            this.AboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem1
            // 
            this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
            this.ToolStripMenuItem1.Size = new System.Drawing.Size(247, 6);
            // 
            // saveSettingToolStripMenuItem
            // 
            this.saveSettingToolStripMenuItem.Name = "saveSettingToolStripMenuItem";
            this.saveSettingToolStripMenuItem.Size = new System.Drawing.Size(250, 28);
            this.saveSettingToolStripMenuItem.Text = "Сохранить настройки";
            this.saveSettingToolStripMenuItem.Click += new System.EventHandler(this.saveSettingToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem2
            // 
            this.ToolStripMenuItem2.Name = "ToolStripMenuItem2";
            this.ToolStripMenuItem2.Size = new System.Drawing.Size(247, 6);
            // 
            // ExitToolStripMenuItem
            // 
            this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            this.ExitToolStripMenuItem.Size = new System.Drawing.Size(250, 28);
            this.ExitToolStripMenuItem.Text = "Выход";
            this.ExitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // LogToolStripMenuItem
            // 
            this.LogToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ShowToolStripMenuItem,
            this.HideToolStripMenuItem});
            this.LogToolStripMenuItem.Name = "LogToolStripMenuItem";
            this.LogToolStripMenuItem.Size = new System.Drawing.Size(108, 24);
            this.LogToolStripMenuItem.Text = "Сообщения";
            // 
            // ShowToolStripMenuItem
            // 
            this.ShowToolStripMenuItem.Name = "ShowToolStripMenuItem";
            this.ShowToolStripMenuItem.Size = new System.Drawing.Size(160, 28);
            this.ShowToolStripMenuItem.Text = "Показать";
            this.ShowToolStripMenuItem.Click += new System.EventHandler(this.ShowToolStripMenuItem_Click);
            // 
            // HideToolStripMenuItem
            // 
            this.HideToolStripMenuItem.Name = "HideToolStripMenuItem";
            this.HideToolStripMenuItem.Size = new System.Drawing.Size(160, 28);
            this.HideToolStripMenuItem.Text = "Скрыть";
            this.HideToolStripMenuItem.Click += new System.EventHandler(this.HideToolStripMenuItem_Click);
            // 
            // PortToolStripMenuItem
            // 
            this.PortToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenToolStripMenuItem,
            this.toolStripSeparator2,
            this.portSettingToolStripMenuItem,
            this.toolStripSeparator3,
            this.PropertiesToolStripMenuItem,
            this.SetBarPozToolStripMenuItem,
            this.blankLQSToolStripMenuItem,
            this.ToolStripSeparator1,
            this.zonaControlToolStripMenuItem,
            this.rFIDToolStripMenuItem,
            this.execInstrToolStripMenuItem});
            this.PortToolStripMenuItem.Name = "PortToolStripMenuItem";
            this.PortToolStripMenuItem.Size = new System.Drawing.Size(98, 24);
            this.PortToolStripMenuItem.Text = "Настройки";
            this.PortToolStripMenuItem.Click += new System.EventHandler(this.PortToolStripMenuItem_Click);
            // 
            // OpenToolStripMenuItem
            // 
            this.OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
            this.OpenToolStripMenuItem.Size = new System.Drawing.Size(370, 28);
            this.OpenToolStripMenuItem.Text = "Порт открыт";
            this.OpenToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(367, 6);
            // 
            // portSettingToolStripMenuItem
            // 
            this.portSettingToolStripMenuItem.Name = "portSettingToolStripMenuItem";
            this.portSettingToolStripMenuItem.Size = new System.Drawing.Size(370, 28);
            this.portSettingToolStripMenuItem.Text = "Параметры COM порта";
            this.portSettingToolStripMenuItem.Click += new System.EventHandler(this.portSettingToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(367, 6);
            // 
            // PropertiesToolStripMenuItem
            // 
            this.PropertiesToolStripMenuItem.Name = "PropertiesToolStripMenuItem";
            this.PropertiesToolStripMenuItem.Size = new System.Drawing.Size(370, 28);
            this.PropertiesToolStripMenuItem.Text = "Позиции печати на бланке";
            this.PropertiesToolStripMenuItem.Click += new System.EventHandler(this.PropertiesToolStripMenuItem_Click);
            // 
            // SetBarPozToolStripMenuItem
            // 
            this.SetBarPozToolStripMenuItem.Name = "SetBarPozToolStripMenuItem";
            this.SetBarPozToolStripMenuItem.Size = new System.Drawing.Size(370, 28);
            this.SetBarPozToolStripMenuItem.Text = "Позиции считывания штриховых кодов";
            this.SetBarPozToolStripMenuItem.Click += new System.EventHandler(this.SetBarPozToolStripMenuItem_Click);
            // 
            // blankLQSToolStripMenuItem
            // 
            this.blankLQSToolStripMenuItem.Name = "blankLQSToolStripMenuItem";
            this.blankLQSToolStripMenuItem.Size = new System.Drawing.Size(370, 28);
            this.blankLQSToolStripMenuItem.Text = "Параметры печати";
            this.blankLQSToolStripMenuItem.Click += new System.EventHandler(this.blankLQSToolStripMenuItem_Click);
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(367, 6);
            // 
            // zonaControlToolStripMenuItem
            // 
            this.zonaControlToolStripMenuItem.Name = "zonaControlToolStripMenuItem";
            this.zonaControlToolStripMenuItem.Size = new System.Drawing.Size(370, 28);
            this.zonaControlToolStripMenuItem.Text = "Чтение зоны ЭКСПРЕСС";
            this.zonaControlToolStripMenuItem.Click += new System.EventHandler(this.zonaControlToolStripMenuItem_Click);
            // 
            // rFIDToolStripMenuItem
            // 
            this.rFIDToolStripMenuItem.Name = "rFIDToolStripMenuItem";
            this.rFIDToolStripMenuItem.Size = new System.Drawing.Size(370, 28);
            this.rFIDToolStripMenuItem.Text = "Тестирование";
            this.rFIDToolStripMenuItem.Visible = false;
            this.rFIDToolStripMenuItem.Click += new System.EventHandler(this.rFIDToolStripMenuItem_Click);
            // 
            // execInstrToolStripMenuItem
            // 
            this.execInstrToolStripMenuItem.Name = "execInstrToolStripMenuItem";
            this.execInstrToolStripMenuItem.Size = new System.Drawing.Size(370, 28);
            this.execInstrToolStripMenuItem.Text = "Выполнить инструкцию";
            this.execInstrToolStripMenuItem.Visible = false;
            this.execInstrToolStripMenuItem.Click += new System.EventHandler(this.ExecInstrictionToolStripMenuItem_Click);
            // 
            // ImageListBT
            // 
            this.ImageListBT.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ImageListBT.ImageSize = new System.Drawing.Size(16, 16);
            this.ImageListBT.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageListBT.Images.Add("Cancel", ((System.Drawing.Image)(resources.GetObject("ImageListBT.Cancel"))));
            this.ImageListBT.Images.Add("Save", ((System.Drawing.Image)(resources.GetObject("ImageListBT.Save"))));
            this.ImageListBT.Images.Add("Blank", ((System.Drawing.Image)(resources.GetObject("ImageListBT.Blank"))));
            this.ImageListBT.Images.Add("Default", ((System.Drawing.Image)(resources.GetObject("ImageListBT.Default"))));
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.tabControl1);
            this.panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Main.Location = new System.Drawing.Point(3, 34);
            this.panel_Main.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(1019, 522);
            this.panel_Main.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage14);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1019, 522);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Visible = false;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tabControl2);
            this.tabPage1.Location = new System.Drawing.Point(4, 29);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage1.Size = new System.Drawing.Size(1011, 489);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "НАСТРОЙКА ПОЗИЦИЙ ПЕЧАТИ НА БЛАНКЕ";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(3, 2);
            this.tabControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabControl2.Multiline = true;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(1005, 485);
            this.tabControl2.TabIndex = 5;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.PaleTurquoise;
            this.tabPage5.Controls.Add(this.B_SetDefTrb);
            this.tabPage5.Controls.Add(this.B_CancelTrb);
            this.tabPage5.Controls.Add(this.B_SaveTrb);
            this.tabPage5.Controls.Add(this.Label34);
            this.tabPage5.Controls.Add(this.GroupBox5);
            this.tabPage5.Controls.Add(this.GroupBox6);
            this.tabPage5.Location = new System.Drawing.Point(4, 4);
            this.tabPage5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage5.Size = new System.Drawing.Size(997, 452);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Text = "ТРЕБОВАНИЕ";
            // 
            // B_SetDefTrb
            // 
            this.B_SetDefTrb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.B_SetDefTrb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.B_SetDefTrb.ImageIndex = 3;
            this.B_SetDefTrb.ImageList = this.ImageListBT;
            this.B_SetDefTrb.Location = new System.Drawing.Point(367, 352);
            this.B_SetDefTrb.Margin = new System.Windows.Forms.Padding(4);
            this.B_SetDefTrb.Name = "B_SetDefTrb";
            this.B_SetDefTrb.Size = new System.Drawing.Size(213, 41);
            this.B_SetDefTrb.TabIndex = 26;
            this.B_SetDefTrb.Text = " По умолчанию";
            this.B_SetDefTrb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.B_SetDefTrb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.B_SetDefTrb.UseVisualStyleBackColor = true;
            this.B_SetDefTrb.Click += new System.EventHandler(this.B_SetDefTrb_Click);
            // 
            // B_CancelTrb
            // 
            this.B_CancelTrb.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_CancelTrb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.B_CancelTrb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.B_CancelTrb.ImageIndex = 0;
            this.B_CancelTrb.ImageList = this.ImageListBT;
            this.B_CancelTrb.Location = new System.Drawing.Point(643, 352);
            this.B_CancelTrb.Margin = new System.Windows.Forms.Padding(4);
            this.B_CancelTrb.Name = "B_CancelTrb";
            this.B_CancelTrb.Size = new System.Drawing.Size(133, 41);
            this.B_CancelTrb.TabIndex = 25;
            this.B_CancelTrb.Text = "Выход";
            this.B_CancelTrb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.B_CancelTrb.UseVisualStyleBackColor = true;
            this.B_CancelTrb.Click += new System.EventHandler(this.B_CancelTrb_Click);
            // 
            // B_SaveTrb
            // 
            this.B_SaveTrb.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.B_SaveTrb.Enabled = false;
            this.B_SaveTrb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.B_SaveTrb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.B_SaveTrb.ImageIndex = 1;
            this.B_SaveTrb.ImageList = this.ImageListBT;
            this.B_SaveTrb.Location = new System.Drawing.Point(95, 352);
            this.B_SaveTrb.Margin = new System.Windows.Forms.Padding(4);
            this.B_SaveTrb.Name = "B_SaveTrb";
            this.B_SaveTrb.Size = new System.Drawing.Size(215, 41);
            this.B_SaveTrb.TabIndex = 24;
            this.B_SaveTrb.Text = "   Сохранение";
            this.B_SaveTrb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.B_SaveTrb.UseVisualStyleBackColor = true;
            this.B_SaveTrb.Click += new System.EventHandler(this.B_SaveTrb_Click);
            // 
            // Label34
            // 
            this.Label34.AutoSize = true;
            this.Label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label34.Location = new System.Drawing.Point(219, 12);
            this.Label34.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label34.Name = "Label34";
            this.Label34.Size = new System.Drawing.Size(437, 17);
            this.Label34.TabIndex = 23;
            this.Label34.Text = "ПЕЧАТЬ ТЕКСТА И ШТРИХОВОГО КОДА НА ТРЕБОВАНИИ\r\n";
            // 
            // GroupBox5
            // 
            this.GroupBox5.Controls.Add(this.CmBx_BLT_VertPozPrBK);
            this.GroupBox5.Controls.Add(this.Label17);
            this.GroupBox5.Controls.Add(this.NUD_BLT_VertPozPrBK);
            this.GroupBox5.Controls.Add(this.Label18);
            this.GroupBox5.Controls.Add(this.NUD_BLT_HorPozPrBK);
            this.GroupBox5.Controls.Add(this.Label19);
            this.GroupBox5.Controls.Add(this.Label20);
            this.GroupBox5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox5.Location = new System.Drawing.Point(36, 170);
            this.GroupBox5.Margin = new System.Windows.Forms.Padding(4);
            this.GroupBox5.Name = "GroupBox5";
            this.GroupBox5.Padding = new System.Windows.Forms.Padding(4);
            this.GroupBox5.Size = new System.Drawing.Size(821, 100);
            this.GroupBox5.TabIndex = 22;
            this.GroupBox5.TabStop = false;
            this.GroupBox5.Text = "Позиция печати штрихового кода";
            // 
            // CmBx_BLT_VertPozPrBK
            // 
            this.CmBx_BLT_VertPozPrBK.AutoCompleteCustomSource.AddRange(new string[] {
            "от верхнего края бланка",
			"от нижнего края бланка"});
            this.CmBx_BLT_VertPozPrBK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmBx_BLT_VertPozPrBK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CmBx_BLT_VertPozPrBK.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.CmBx_BLT_VertPozPrBK.FormattingEnabled = true;
            this.CmBx_BLT_VertPozPrBK.Items.AddRange(new object[] {
            " от верхнего края бланка",
			" от нижнего края бланка"});
            this.CmBx_BLT_VertPozPrBK.Location = new System.Drawing.Point(436, 54);
            this.CmBx_BLT_VertPozPrBK.Margin = new System.Windows.Forms.Padding(4);
            this.CmBx_BLT_VertPozPrBK.Name = "CmBx_BLT_VertPozPrBK";
            this.CmBx_BLT_VertPozPrBK.Size = new System.Drawing.Size(332, 28);
            this.CmBx_BLT_VertPozPrBK.TabIndex = 10;
            this.CmBx_BLT_VertPozPrBK.SelectedIndexChanged += new System.EventHandler(this.CmBx_BLT_VertPozPrBK_SelectedIndexChanged);
            this.CmBx_BLT_VertPozPrBK.DropDownClosed += new System.EventHandler(this.CmBx_BLT_VertPozPrBK_DropDownClosed);
            // 
            // Label17
            // 
            this.Label17.AutoSize = true;
            this.Label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label17.Location = new System.Drawing.Point(389, 58);
            this.Label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(33, 20);
            this.Label17.TabIndex = 9;
            this.Label17.Text = "мм";
            // 
            // NUD_BLT_VertPozPrBK
            // 
            this.NUD_BLT_VertPozPrBK.DecimalPlaces = 1;
            this.NUD_BLT_VertPozPrBK.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NUD_BLT_VertPozPrBK.Location = new System.Drawing.Point(291, 55);
            this.NUD_BLT_VertPozPrBK.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_BLT_VertPozPrBK.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_BLT_VertPozPrBK.Name = "NUD_BLT_VertPozPrBK";
            this.NUD_BLT_VertPozPrBK.Size = new System.Drawing.Size(101, 27);
            this.NUD_BLT_VertPozPrBK.TabIndex = 8;
            this.NUD_BLT_VertPozPrBK.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NUD_BLT_VertPozPrBK.Value = new decimal(new int[] {
            9995,
            0,
            0,
            65536});
            this.NUD_BLT_VertPozPrBK.ValueChanged += new System.EventHandler(this.NUD_BLT_VertPozPrBK_ValueChanged);
            // 
            // Label18
            // 
            this.Label18.AutoSize = true;
            this.Label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label18.Location = new System.Drawing.Point(389, 22);
            this.Label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(239, 20);
            this.Label18.TabIndex = 7;
            this.Label18.Text = "мм   от левого края бланка";
            // 
            // NUD_BLT_HorPozPrBK
            // 
            this.NUD_BLT_HorPozPrBK.DecimalPlaces = 1;
            this.NUD_BLT_HorPozPrBK.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.NUD_BLT_HorPozPrBK.Location = new System.Drawing.Point(291, 20);
            this.NUD_BLT_HorPozPrBK.Margin = new System.Windows.Forms.Padding(4);
            this.NUD_BLT_HorPozPrBK.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NUD_BLT_HorPozPrBK.Name = "NUD_BLT_HorPozPrBK";
            this.NUD_BLT_HorPozPrBK.Size = new System.Drawing.Size(101, 27);
            this.NUD_BLT_HorPozPrBK.TabIndex = 6;
            this.NUD_BLT_HorPozPrBK.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NUD_BLT_HorPozPrBK.Value = new decimal(new int[] {
            9995,
            0,
            0,
            65536});
            this.NUD_BLT_HorPozPrBK.ValueChanged += new System.EventHandler(this.NUD_BLT_HorPozPrBK_ValueChanged);
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label19.Location = new System.Drawing.Point(23, 25);
            this.Label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(188, 18);
            this.Label19.TabIndex = 5;
            this.Label19.Text = "Горизонтальная позиция:";
            // 
            // Label20
            // 
            this.Label20.AutoSize = true;
            this.Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label20.Location = new System.Drawing.Point(45, 60);
            this.Label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(171, 18);
            this.Label20.TabIndex = 4;
            this.Label20.Text = "Вертикальная позиция:";
            // 
            // GroupBox6
            // 
            this.GroupBox6.Controls.Add(this.CmBx_BLT_TopPoz);
            this.GroupBox6.Controls.Add(this.Label21);
            this.GroupBox6.Controls.Add(this.NUD_BLT_TopPoz);
            this.GroupBox6.Controls.Add(this.Label22);
            this.GroupBox6.Controls.Add(this.NUD_BLT_LeftPoz);
            this.GroupBox6.Controls.Add(this.Label23);
            this.GroupBox6.Controls.Add(this.Label24);
            this.GroupBox6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.GroupBox6.Location = new System.Drawing.Point(36, 37);
            this.GroupBox6.Margin = new System.Windows.Forms.Padding(4);
            this.GroupBox6.Name = "GroupBox6";
            this.GroupBox6.Padding = new System.Windows.Forms.Padding(4);
            this.GroupBox6.Size = new System.Drawing.Size(821, 100);
            this.GroupBox6.TabIndex = 21;
            this.GroupBox6.TabStop = false;
            this.GroupBox6.Text = "Расположение текста ";
            // 
            // button_ReadPar
            // 
            this.button_ReadPar.Location = new System.Drawing.Point(250, 80);
            this.button_ReadPar.Name = "button_ReadPar";
            this.button_ReadPar.Size = new System.Drawing.Size(131, 33);
            this.button_ReadPar.TabIndex = 15;
            this.button_ReadPar.Text = "ReadPar";
            this.button_ReadPar.UseVisualStyleBackColor = true;
            this.button_ReadPar.Click += new System.EventHandler(this.button_ReadPar_Click);
            // 
            // button_ExistPar
            // 
            this.button_ExistPar.Location = new System.Drawing.Point(45, 80);
            this.button_ExistPar.Name = "button_ExistPar";
            this.button_ExistPar.Size = new System.Drawing.Size(131, 33);
            this.button_ExistPar.TabIndex = 16;
            this.button_ExistPar.Text = "ExistPar";
            this.button_ExistPar.UseVisualStyleBackColor = true;
            this.button_ExistPar.Click += new System.EventHandler(this.button_ExistPar_Click);
            this.panel3.Controls.Add(this.button_ReadPar);
            this.panel3.Controls.Add(this.button_ExistPar);
            // 
            // Cmbx_ZonaKey
            // 
            this.Cmbx_ZonaKey.SelectedIndexChanged += new System.EventHandler(this.Cmbx_ZonaKey_SelectedIndexChanged);
            // 
            // vievToolStripMenuItem
            // 
            this.vievToolStripMenuItem.Click += new System.EventHandler(this.vievToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.MainMenuStrip = this.MenuStrip1;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }

        private void B_DefPortRFID_Click(object sender, EventArgs e)
        {
            LoadDefParModeRFID();
        }
    }
}
