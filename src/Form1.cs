/*
 * Main window of a serial-port tool. It holds buffers and fixed command sequences for a printer
 * adapter and an RFID reader, and it exchanges work with other programs through files in a fixed
 * exchange folder. On load it runs a self-test, then reads several groups of settings, prepares
 * the serial port, opens the log window (FrmAlert), builds the RFID tables and drops an initial
 * instr0.cmd into the exchange folder. If the self-test fails, the form is marked for silent
 * closing. Menu handlers swap a single page into tabControl1 and reload its parameters, or copy a
 * chosen instruction file into the exchange folder and wait for Status.ans. Closing asks for
 * confirmation unless the self-test failed, then saves settings and ends the application; the
 * fields at the top are state shared across the partial class.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Threading;
using System.Text;
using System.IO;
using System.IO.Ports;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace TALTEVIO
{
   public partial class Form1 : System.Windows.Forms.Form
   {
      #region Declarations: Global Vars & Const

      /// <summary>
      /// The three auxiliary windows are created once together with the form. FrmAlert is the log
      /// window used throughout. Handlers that show it first replace it with a new instance if it
      /// has been disposed, because a closed and disposed form cannot be shown again.
      /// </summary>
      Frm_Alert FrmAlert = new Frm_Alert( );                                    //
      FormAbout FrmAbout = new FormAbout( );                                    //
      FrmPrDoc Frm_PrDoc = new FrmPrDoc( );                                     //
      /// <summary>
      /// Settings store for AllUsers.ini in the startup folder, created in the constructor. It is a
      /// different file from IniFile_Path (config.ini), which is set in Form1_Load.
      /// </summary>
      ConfigIni cfg;
      static Encoding oEncDump;

      /// <summary>
      /// Input and output byte buffers of 2048 bytes each. They are public so other code can fill
      /// or read them directly.
      /// </summary>
      public byte[] SpInpBuf = new byte[ 2048 ];                                //
      public byte[] SpOutBuf = new byte[ 2048 ];                                //
      public byte SerialPort_Mode = 255;                                        //
      /// <summary>
      /// The StringBuilder starts with room for 256 characters and grows past that if more text is
      /// appended.
      /// </summary>
      public StringBuilder SaveAwB_sb = new StringBuilder( 256 );               //
      public byte[] AwB = new byte[ 256 ];                                      // Answer
//.......................................................................
      string[] Par = new string[] {"Par0","Par1","Par2","Par3","Par4","Par5"};  // Title Auto Parameters to Save in setting
      /// <summary>
      /// Exchange folder shared with other programs. The separator test picks a drive path where
      /// the directory separator is a backslash, as on Windows, and a root path elsewhere, such as
      /// under Mono on Linux.
      /// </summary>
      internal static string ExDir = Path.DirectorySeparatorChar == '\\' ? "C:\\ExDir" : "/ExDir"; // Exchange_Dir
      /// <summary>
      /// These five paths are computed once, when the form object is built, from the value ExDir
      /// has at that moment. A later change to ExDir does not move them.
      /// </summary>
      public string INP_FileName = Path.Combine( ExDir,"Data.inp" );           // File name for Main Input (from Exchange_Dir)
      public string OUT_FileName = Path.Combine( ExDir,"Data.out" );           // File name for Main Output (to Exchenge_Dir)
      /// <summary>
      /// Status.ans is the file the instruction menu handler waits for and then renames to
      /// Status.777.
      /// </summary>
      public string STATUS_FileName = Path.Combine( ExDir,"Status.ans" );      // File name for Status
      public string EXEC_FileName = Path.Combine( ExDir,"Instruct.cmd" );      // File name for Instructions
      public string ANSWER_FileName = Path.Combine( ExDir,"Answer.tmp" );      //
      /// <summary>
      /// The four timeout values are static, so every Form1 instance shares them. They stay zero
      /// until some code assigns them.
      /// </summary>
      public static Int32 TO_PrCmd;                                             // Time out sending TxData into Printer
      public static Int32 TO_Ready;                                             // Time out waiting for Ready
      public static Int32 TO_RfCmd;                                             // Time out send/receive RFID command
      public static Int32 TO_Blinc;                                             // Time out for Blincing Red/White - Load same Document  try
      public static bool SaveAlertFL;
      /// <summary>
      /// Mode captions, in the order test, print, RFID given by the trailing notes. HeadInp and
      /// HeadOut below use the same order, so one index selects matching texts in all three arrays.
      /// </summary>
      string[] ModeTxT = new string[] {
         "Test Mode",             // for p.Mode.Test
         "Printer Mode",          // for p.Mode.Print
         "RFID Mome"              // for p.Mode.RFID
         };
      // heads for textboxes:
      string[] HeadInp = new string[] {"PC <== SP", "PC <== PR", "PC <== RF"}; // p.Mode - for input data
      string[] HeadOut = new string[] {"PC ==> SP", "PC ==> PR", "PC ==> RF"}; // p.Mode - for output data
//.......................................................................
      string FormHeadText = "S_Print 7+ ";                                      //
      string TestModeText = " Режим установок и тестирования";                  //
      /// <summary>
      /// WorkModeText is appended to FormHeadText in Form1_Load, and only once the self-test has
      /// passed.
      /// </summary>
      string WorkModeText = " Основной режим работы";                           //
      string OldAdpTxt =      "ВНИМАНИЕ! Вепсия прошивки адаптера принтера - УСТАРЕЛА";       //
      bool OldAdpVer_FLG = true;                                                // 
      public string SaveAnswerTxt;                                              // = m_txt
      string m_txt = "";                                                        // : text - for Test Mode - from Printer
      public Int32 AwB_Length;                                                  //
      public string AnswerTxt;                                                  // -----------
      public short AnswLen;
      public bool AnswerReadyFLG;
//.......................................................................
// Serial port lines
      public bool ComCTS_FL;
      public bool ComDSR_FL;
      public bool ComRTS_FL;
      public bool ComDTR_FL;
      public bool ComDCD_FL;
      public bool ComRing_FL;
      public bool RTS_EnableFL;
      public bool PrintingFL;
      /// <summary>
      /// Page selector set by the menu handlers just before LoadPAR runs: 0 for the Properties page
      /// (tabPage1), 1 for the bar-position page (tabPage2).
      /// </summary>
      short SelectedItem;
      int Cmbx_B_PR_Print_Index;
      int Cmbx_B_SelAbsPoz_Index;
//.......................................................................
// Super Print sequence for Printer
      byte[] ErReady = new byte[] {0x000F, 0x00A1, 0x0003};                     // Super Print Ready in Passport
      string FAZA_SpInpAnswer = "NOOP";                                         // for Printer Adapter read
      /// <summary>
      /// The command arrays from here down are created once per form and reused for every send.
      /// Changing one element in code changes every later send of that sequence.
      /// </summary>
      byte[] SqCmd_Instr0 = new byte[] {48};                                    // " 0". Sequence for Instructions: Disable and Reset. !! PC <== SP Receive 0 string !!
      byte[] SqCmd_PrClear = new byte[] {49};                                   // " 1"  !! PC <== SP Receive 0 string !!
      byte[] SqAd_ReadBAR = new byte[] {28,34,53,34};                           // <FS>"5" - Per read Bar-code 
      byte[] SqAd_Clear = new byte[] {28,34,48,34};                             // <FS>"0"
      byte[] SqAd_RqStat = new byte[] {28,34,49,34};                            // <FS>"1"
      byte[] SqAd_ReadSt = new byte[] {28,34,13,34};                            // <FS><CR> 
      byte[] SqAd_Load = new byte[] {28,34,50,34};                              // <FS>"2" - transfer doc. data
      byte[] SqAd_LisLen = new byte[] {28,34,12,34};                            // <FS><FF> 
      byte[] SqAd_LeftPoz0 = new byte[] {28,34,55,48,50,51,34};                 // <FS>"7023" 
      byte[] SqAd_SelectSprint = new byte[] {28,34,56,49,34};                   // <FS>"81"
      byte[] SqAd_SelectSirena = new byte[] {28,34,56,48,34};                   // <FS>"80"
      byte[] SqAd_AbortLoad = new byte[] {0xFF};                                // Soft Reset !!!
// Color Electronic Printer  el _ col:
                                                                                                  // on left side
      byte[] SQAd_PozV38H5 = new byte[] {28,34,54,49,48,48,51,56,48,48,53,34};   // On Top
      /// <summary>
      /// Twelve bytes, the same length as the array above it, written in hex rather than decimal.
      /// </summary>
      byte[] SQAD_PozV_7H0 = new byte[] {0x1C,0x22,0x36,0x30,0x30,0x30,0x37,0x30,0x30,0x30,0x30,0x22}; // on Left
// Electronic Printer  ep_eg or ep_rg:
      byte[] SqEPR_LF = new byte[] {0x0D};                                      // Reading via Soft Key-Board
      byte[] SqEPR_CR = new byte[] {0x0D};                                      // Reading via Soft Key-Board
      byte[] SqEPS_FF = new byte[] { 0x0C };                                    // Loadng Document - Controlling Data Flow (else Soft Reset !!!!)
      byte[] SqEPS_SetDRAFT = new byte[] {0x1B,0x78,0x30};                      // on DRAFT
      byte[] SqEPS_SetLQ = new byte[] {0x1B,0x78,0x31};                         // on NL
      byte[] SqEPS_LeftPoz0 = new byte[] {0x1B,0x6C,0x01};                      // on Left 
//.......................................................................
// RFID
      byte[] OutKadrBuf = new byte[ 512 ];                                      // Buffer for TxRF 
      bool FL_CalcCRC = true;                                                   // flag for CalcCRC16 for TxRF command
      byte CmdCode;                                                             // TxRF - command code
      byte[] CmdBuf;                                                            // TxRF - command data 
      bool Mfrc_OnFl;                                                           // flag When Port is open
      bool RF_OnFl;                                                             // flag while RF is connected For ServeMode
      short RF_Mode;                                                            // Current RF_Mode (only for Antenna On)
      short OutBaudRate;                                                        // 
      short InpBaudRate;                                                        // for SetRFMode (and may be for else TxRF)
      byte RF_KadrNB = 1;                                                       // Use in exchange with RF-device
      byte RF_Status;                                                           // Transmitted in RxRF
      byte RF_CmdCod;                                                           // Transmitted in RxRF
      bool ReaderInitFlg;
      byte SAK;                                                                 // PICC SAK - Selection Acknowledge
      /// <summary>
      /// ATQ holds two bytes. UID has room for ten bytes and UID4 for four, and UID_old has the
      /// same ten-byte size as UID.
      /// </summary>
      byte[] ATQ = new byte[2];                                                 // Answer To Request Type A PICC
      byte[] UID = new byte[10];                                                // if UID_Len ==10 use it only 
      byte[] UID4 = new byte[4];                                                // use mostly
      byte[] UID_old = new byte[10];                                            // Last card UID
      byte U_Len;
      byte Uold_Len;
      byte E2RecNb;
      /// <summary>
      /// Key material comes in four groups: the working set and the transport, protect and block
      /// sets. Each group has a 6-byte plain key, a 12-byte coded key of twice that length, and a
      /// 3-byte access field.
      /// </summary>
      byte[] UnCodedKey = new byte[6];
      byte[] CodedKey = new byte[12];
      byte[] SectorAccess = new byte[3];
      byte KeyType = 0x60;
      byte[] Un_TransportKey = new byte[6];
      byte[] Co_TransportKey = new byte[12];
      byte[] R_TransportAccess = new byte[3];
      byte[] Un_ProtectKey = new byte[6];
      byte[] Co_ProtectKey = new byte[12];
      byte[] R_ProtectAccess = new byte[3];
      byte[] Un_BlockKey = new byte[6];
      byte[] Co_BlockKey = new byte[12];
      byte[] R_BlockAccess = new byte[3];
      /// <summary>
      /// BlockBuf is 16 bytes, equal to BPB, and SectorBuf is 64 bytes, equal to BPS times BPB (4 x
      /// 16). If BPS or BPB changes, these buffer sizes do not follow automatically.
      /// </summary>
      byte[] BlockBuf = new byte[16];                                           // RxRF- one transport block answer from Card
      byte[] SectorBuf = new byte[64];                                          // RxRF- one transport Sector answer from Card
      /// <summary>
      /// ZonaBuf, ZonaBuf_S and MapTab share the length 1024.
      /// </summary>
      byte[] ZonaBuf = new byte[1024];
      byte[] ZonaBuf_S = new byte[1024];
      bool UseProtKey_FL;                                                       // 
      int Sector;
      int AuthSect;
      int AbsBlock;
      int Z_Point;
      int Z_Length;
      short[] MapTab = new short[ 1024 ];
      short MapTabLen;
      short BPS = 4;
      short BPB = 16;
      /// <summary>
      /// SecTab1 lists 55 numbers: 0 to 47, then 57 to 63, skipping 48 to 56. SecTab2 lists only 0
      /// to 47, which is 48 numbers.
      /// </summary>
      short[] SecTab1 = new short[] {0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,
                                     16,17,18,19,20,21,22,23,24,25,26,27,28,29,30,31,
                                     32,33,34,35,36,37,38,39,40,41,42,43,44,45,46,47,
                                     57,58,59,60,61,62,63,
                                     };
      short[] SecTab2 = new short[] {0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,
                                     16,17,18,19,20,21,22,23,24,25,26,27,28,29,30,31,
                                     32,33,34,35,36,37,38,39,40,41,42,43,44,45,46,47,
                                     };
//.......................................................................
      internal static string App_Title;
      internal static string App_Path;
      internal static string App_Name;
      internal static string IniFile_Path;
      /// <summary>
      /// Set when the self-test fails. Form1_FormClosing then skips the exit question and the
      /// settings save.
      /// </summary>
      bool AutoClosingFLG = false;
      FileStream fs_Run;

      bool AbortFlg = false;
      int SpOutBufCount = 0;
      int LisLen;
      int VertPoz;
      ushort CRC16;
      bool WriteBlk_flg = false;
      byte AD_Answer;
      public string FileName_777;
      System.IO.StreamReader Srd;
      bool SprintFL = false;
      bool ServiceMode_FLG = false;
      bool EnableExecSM_FLG = false;
      bool TestAdp_FLG = false;
      bool A_fl;

      public bool disCTSctrlFLG0 = false;
      public bool disCTSctrlFLG1 = false;
      #endregion

      #region Declarations: Controls

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
      private System.Windows.Forms.Panel panel_Status;
      private System.Windows.Forms.Panel panel_Main;
      private System.Windows.Forms.Panel panel_Menu;
      private System.Windows.Forms.Label label_PrStatus;
      internal System.Windows.Forms.MenuStrip MenuStrip1;
      internal System.Windows.Forms.ToolStripMenuItem FiToolStripMenuItem;
      internal System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem;
      internal System.Windows.Forms.ToolStripSeparator ToolStripMenuItem1;
      internal System.Windows.Forms.ToolStripSeparator ToolStripMenuItem2;
      internal System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem;
      internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
      internal System.Windows.Forms.ToolStripMenuItem LogToolStripMenuItem;
      internal System.Windows.Forms.ToolStripMenuItem ShowToolStripMenuItem;
      internal System.Windows.Forms.ToolStripMenuItem HideToolStripMenuItem;
      internal System.Windows.Forms.ToolStripMenuItem PortToolStripMenuItem;
      internal System.Windows.Forms.ToolStripMenuItem OpenToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem portSettingToolStripMenuItem;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
      internal System.Windows.Forms.ToolStripMenuItem SetBarPozToolStripMenuItem;
      internal System.Windows.Forms.ToolStripMenuItem PropertiesToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem blankLQSToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem rFIDToolStripMenuItem;
      internal System.Windows.Forms.ImageList ImageListBT;
      private System.Windows.Forms.ToolStripMenuItem zonaControlToolStripMenuItem;
      private System.Windows.Forms.Label label_Answer;
      internal System.Windows.Forms.StatusStrip StatusStrip1;
      internal System.Windows.Forms.ToolStripStatusLabel TS_RTS_ON;
      internal System.Windows.Forms.ToolStripStatusLabel TS_RTS_OFF;
      internal System.Windows.Forms.ToolStripStatusLabel TS_CTS_ON;
      internal System.Windows.Forms.ToolStripStatusLabel TS_CTS_OFF;
      internal System.Windows.Forms.ToolStripStatusLabel TS_DTR_ON;
      internal System.Windows.Forms.ToolStripStatusLabel TS_DTR_OFF;
      internal System.Windows.Forms.ToolStripStatusLabel TS_DSR_ON;
      internal System.Windows.Forms.ToolStripStatusLabel TS_DSR_OFF;
      internal System.Windows.Forms.ToolStripStatusLabel TS_DCD_ON;
      internal System.Windows.Forms.ToolStripStatusLabel TS_DCD_OFF;
      internal System.Windows.Forms.ToolStripStatusLabel TS_Gep;
      internal System.Windows.Forms.ToolStripStatusLabel TS_PortPar;
      internal System.Windows.Forms.ToolStripStatusLabel TS_Open;
      internal System.Windows.Forms.ToolStripStatusLabel TS_Close;
      private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
      private System.Windows.Forms.TabControl tabControl1;
      private System.Windows.Forms.TabPage tabPage1;
      internal System.Windows.Forms.TabControl tabControl2;
      internal System.Windows.Forms.TabPage tabPage5;
      internal System.Windows.Forms.TabPage tabPage6;
      internal System.Windows.Forms.TabPage tabPage7;
      private System.Windows.Forms.TabPage tabPage2;
      internal System.Windows.Forms.TabControl tabControl3;
      internal System.Windows.Forms.TabPage tabPage8;
      internal System.Windows.Forms.GroupBox GroupBox10;
      internal System.Windows.Forms.ComboBox CmBx_kFndBarVertPoz;
      internal System.Windows.Forms.Label Label26;
      internal System.Windows.Forms.NumericUpDown NUD_kFndBarVertPoz;
      internal System.Windows.Forms.Label Label31;
      internal System.Windows.Forms.Button B_FindBarK;
      internal System.Windows.Forms.Label Label39;
      internal System.Windows.Forms.TabPage tabPage9;
      internal System.Windows.Forms.Label Label25;
      private System.Windows.Forms.TabPage tabPage4;
      internal System.Windows.Forms.GroupBox groupBox_SPmode;
      internal System.Windows.Forms.ComboBox Cmbx_SP_Mode;
      private System.Windows.Forms.GroupBox groupBoxRTS_DTR;
      internal System.Windows.Forms.ComboBox Cmbx_SP_RTS;
      public System.Windows.Forms.Label label28;
      internal System.Windows.Forms.ComboBox Cmbx_SP_DTR;
      public System.Windows.Forms.Label label27;
      private System.Windows.Forms.Button B_DefPortRFID;
      private System.Windows.Forms.Button B_DefPortPrinter;
      private System.Windows.Forms.Button B_CancelPort;
      private System.Windows.Forms.Button B_SavePort;
      private System.Windows.Forms.TabPage tabPage10;
      private System.Windows.Forms.GroupBox groupBox17;
      private System.Windows.Forms.RadioButton radioButton_BitSyncOFF;
      private System.Windows.Forms.RadioButton radioButton_BitSyncON;
      private System.Windows.Forms.GroupBox groupBox16;
      private System.Windows.Forms.RadioButton radioButton_Windows1251;
      private System.Windows.Forms.RadioButton radioButton_Dos866;
      private System.Windows.Forms.Button B_Cancel_LQS;
      private System.Windows.Forms.Button B_Save_LQS;
      private System.Windows.Forms.GroupBox groupBox11;
      private System.Windows.Forms.RadioButton radioButton_HideDial;
      private System.Windows.Forms.RadioButton radioButton_ShowDial;
      private System.Windows.Forms.GroupBox groupBox7;
      private System.Windows.Forms.RadioButton radioButton_DRAFT_ON;
      private System.Windows.Forms.RadioButton radioButton_LQ_ON;
      private System.Windows.Forms.TabPage tabPage14;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
      /// <summary>
      /// The load code reads this port's Handshake to decide RTS_EnableFL and sets its Encoding to
      /// code page 1251.
      /// </summary>
      private System.IO.Ports.SerialPort serialPort1;
      private System.Windows.Forms.Timer timer1;
      private System.ComponentModel.BackgroundWorker BGW_DispStatus;
      /// <summary>
      /// FileSystemWatcher1 and OpenFileDialog1 are internal, so other classes in the assembly can
      /// reach them. OpenFileDialog1 is the dialog the instruction menu handler sets up again on
      /// each use.
      /// </summary>
      internal System.IO.FileSystemWatcher FileSystemWatcher1;
      internal System.Windows.Forms.OpenFileDialog OpenFileDialog1;
      private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
      private System.Windows.Forms.ToolStripMenuItem testModeToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem workModeToolStripMenuItem;
      private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
      private System.Windows.Forms.ToolStripMenuItem vievToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem textToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem kodToolStripMenuItem;
      private System.Windows.Forms.TabControl tabControl4;
      private System.Windows.Forms.TabPage tabPage12;
      private System.Windows.Forms.Button b_ReWriteZ;
      private System.Windows.Forms.Button b_Fill;
      private System.Windows.Forms.GroupBox groupBox18;
      private System.Windows.Forms.TextBox textBox_Send;
      private System.Windows.Forms.Label label49;
      private System.Windows.Forms.NumericUpDown NUD_KadrNum;
      private System.Windows.Forms.Button B_RF_Send;
      private System.Windows.Forms.ComboBox comboBox_Send;
      private System.Windows.Forms.TabPage tabPage3;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
      private System.Windows.Forms.ToolStripMenuItem execInstrToolStripMenuItem;
      private System.Windows.Forms.Panel panel5;
      private System.Windows.Forms.Label l_VievMode;
      private System.Windows.Forms.Button b_FindRFIDtr;
      private System.Windows.Forms.Button b_ReadRFIDtr;
      private System.Windows.Forms.TextBox textBox_ZonaExpr;
      private System.Windows.Forms.Panel panel1;
      internal System.Windows.Forms.GroupBox groupBox12;
      internal System.Windows.Forms.ComboBox Cmbx_SP_Port;
      internal System.Windows.Forms.GroupBox groupBox13;
      internal System.Windows.Forms.ComboBox Cmbx_SP_Rate;
      internal System.Windows.Forms.GroupBox groupBox14;
      internal System.Windows.Forms.ComboBox Cmbx_SP_FlowCtrl;
      internal System.Windows.Forms.GroupBox groupBox15;
      public System.Windows.Forms.Label label40;
      public System.Windows.Forms.Label label41;
      public System.Windows.Forms.Label label42;
      internal System.Windows.Forms.ComboBox Cmbx_SP_StopBits;
      internal System.Windows.Forms.ComboBox Cmbx_SP_Parity;
      internal System.Windows.Forms.ComboBox Cmbx_SP_DataBits;
      private System.Windows.Forms.TabPage tabPage11;
      private System.Windows.Forms.Button B_PR_ReadApoz;
      private System.Windows.Forms.Button B_PR_PrintSTR;
      private System.Windows.Forms.Button B_PR_PrintBAR;
      private System.Windows.Forms.Button B_PR_ReadBAR;
      private System.Windows.Forms.Button B_PR_ReadST;
      private System.Windows.Forms.Button B_PR_LisLen;
      private System.Windows.Forms.Button B_PR_RqStatus;
      private System.Windows.Forms.Button B_PR_LeftPoz;
      private System.Windows.Forms.Button B_PR_AbsPoz;
      private System.Windows.Forms.Button B_Pr_Clear;
      private System.Windows.Forms.Button B_PR_Print;
      private System.Windows.Forms.Button B_PR_DocPrint;
      private System.Windows.Forms.Button B_PR_LoadD;
      internal System.Windows.Forms.ComboBox Cmbx_B_SelAbsPoz;
      internal System.Windows.Forms.ComboBox Cmbx_B_PR_Print;
      private System.Windows.Forms.Label label44;
      private System.Windows.Forms.NumericUpDown NUD_AbsPozLeft;
      private System.Windows.Forms.NumericUpDown NUD_B_PR_LeftPoz;
      private System.Windows.Forms.Label label45;
      private System.Windows.Forms.NumericUpDown NUD_AbsPozVert;
      private System.Windows.Forms.Label label37;
      private System.Windows.Forms.NumericUpDown NUD_LoadTO;
      private System.Windows.Forms.GroupBox groupBox19;
      private System.Windows.Forms.Button b_WriteSectors;
      private System.Windows.Forms.Button b_WriteZona;
      private System.Windows.Forms.NumericUpDown NUD_Last;
      private System.Windows.Forms.Label label48;
      private System.Windows.Forms.Button button_ReadSectors;
      private System.Windows.Forms.Label label46;
      private System.Windows.Forms.Button button_ReadZona;
      private System.Windows.Forms.ComboBox Cmbx_ZonaKey;
      private System.Windows.Forms.NumericUpDown NUD_First;
      private System.Windows.Forms.Label label47;
      private System.Windows.Forms.NumericUpDown NUD_ReptCnt;
      private System.Windows.Forms.Panel panel_KorCtrl;
      private System.Windows.Forms.Button B_SaveRBK_Kor;
      private System.Windows.Forms.Button B_CancelRBK_Kor;
      private System.Windows.Forms.Button B_SetDefRBK_Kor;
      internal System.Windows.Forms.Button B_ReadBarK;
      internal System.Windows.Forms.GroupBox GroupBox3;
      internal System.Windows.Forms.ComboBox CmBx_BLK_VertPozRdBK;
      internal System.Windows.Forms.Label Label12;
      internal System.Windows.Forms.Label Label11;
      internal System.Windows.Forms.NumericUpDown NUD_BLK_VertPozRdBK;
      internal System.Windows.Forms.NumericUpDown NUD_BLK_HorPozRdBK;
      internal System.Windows.Forms.Label Label5;
      internal System.Windows.Forms.Label Label6;
      private System.Windows.Forms.Panel panel_TrbCtrl;
      private System.Windows.Forms.Button B_SaveRBK_Trb;
      private System.Windows.Forms.Button B_CancelRBK_Trb;
      private System.Windows.Forms.Button B_SetDefRBK_Trb;
      internal System.Windows.Forms.GroupBox GroupBox4;
      internal System.Windows.Forms.ComboBox CmBx_BLT_VertPozRdBK;
      internal System.Windows.Forms.Label Label13;
      internal System.Windows.Forms.Label Label14;
      internal System.Windows.Forms.NumericUpDown NUD_BLT_VertPozRdBK;
      internal System.Windows.Forms.NumericUpDown NUD_BLT_HorPozRdBK;
      internal System.Windows.Forms.Label Label15;
      internal System.Windows.Forms.Label Label16;
      internal System.Windows.Forms.GroupBox GroupBox8;
      internal System.Windows.Forms.ComboBox CmBx_tFndBarVertPoz;
      internal System.Windows.Forms.Label Label29;
      internal System.Windows.Forms.NumericUpDown NUD_tFndBarVertPoz;
      internal System.Windows.Forms.Label Label30;
      internal System.Windows.Forms.Button B_FindBarT;
      internal System.Windows.Forms.Button B_ReadBarT;
      private System.Windows.Forms.Button B_SetDefTrb;
      private System.Windows.Forms.Button B_CancelTrb;
      private System.Windows.Forms.Button B_SaveTrb;
      internal System.Windows.Forms.Label Label34;
      internal System.Windows.Forms.GroupBox GroupBox5;
      internal System.Windows.Forms.ComboBox CmBx_BLT_VertPozPrBK;
      internal System.Windows.Forms.Label Label17;
      internal System.Windows.Forms.NumericUpDown NUD_BLT_VertPozPrBK;
      internal System.Windows.Forms.Label Label18;
      internal System.Windows.Forms.NumericUpDown NUD_BLT_HorPozPrBK;
      internal System.Windows.Forms.Label Label19;
      internal System.Windows.Forms.Label Label20;
      internal System.Windows.Forms.GroupBox GroupBox6;
      internal System.Windows.Forms.ComboBox CmBx_BLT_TopPoz;
      internal System.Windows.Forms.Label Label21;
      internal System.Windows.Forms.NumericUpDown NUD_BLT_TopPoz;
      internal System.Windows.Forms.Label Label22;
      internal System.Windows.Forms.NumericUpDown NUD_BLT_LeftPoz;
      internal System.Windows.Forms.Label Label23;
      internal System.Windows.Forms.Label Label24;
      private System.Windows.Forms.Button B_SetDefRF;
      private System.Windows.Forms.Button B_CancelRF;
      private System.Windows.Forms.Button B_SaveRF;
      internal System.Windows.Forms.Label Label38;
      internal System.Windows.Forms.GroupBox GroupBox9;
      internal System.Windows.Forms.ComboBox CmBx_BL_VertPozFindRF;
      internal System.Windows.Forms.Label Label33;
      internal System.Windows.Forms.NumericUpDown NUD_BL_VertPozFindRF;
      internal System.Windows.Forms.Label Label35;
      private System.Windows.Forms.Button B_SetDefKor;
      private System.Windows.Forms.Button B_CancelKor;
      private System.Windows.Forms.Button B_SaveKor;
      internal System.Windows.Forms.Label Label32;
      internal System.Windows.Forms.GroupBox GroupBox2;
      internal System.Windows.Forms.ComboBox CmBx_BLK_VertPozPrBK;
      internal System.Windows.Forms.Label Label10;
      internal System.Windows.Forms.NumericUpDown NUD_BLK_VertPozPrBK;
      internal System.Windows.Forms.Label Label9;
      internal System.Windows.Forms.NumericUpDown NUD_BLK_HorPozPrBK;
      internal System.Windows.Forms.Label Label4;
      internal System.Windows.Forms.Label Label3;
      internal System.Windows.Forms.GroupBox GroupBox1;
      internal System.Windows.Forms.ComboBox CmBx_BLK_TopPoz;
      internal System.Windows.Forms.Label Label8;
      internal System.Windows.Forms.NumericUpDown NUD_BLK_TopPoz;
      internal System.Windows.Forms.Label Label7;
      internal System.Windows.Forms.NumericUpDown NUD_BLK_LeftPoz;
      internal System.Windows.Forms.Label Label2;
      internal System.Windows.Forms.Label Label1;
      private System.Windows.Forms.GroupBox groupBox20;
      private System.Windows.Forms.Label label_UID;
      private System.Windows.Forms.Button button1;
      private System.Windows.Forms.TabPage tabPage15;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
      private System.Windows.Forms.Panel panel2;
      private System.Windows.Forms.CheckedListBox checkedListBox1;
      private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
      private System.Windows.Forms.ToolStripMenuItem clearAllToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem saveTabToolStripMenuItem;
      private System.Windows.Forms.Panel panel3;
      private System.Windows.Forms.Button button_WritePar;
      private System.Windows.Forms.Button button_ReadPar;
      private System.Windows.Forms.Button button_ExistPar;
      private System.Windows.Forms.Label label51;
      private System.Windows.Forms.Label label50;
      private System.Windows.Forms.Label label43;
      private System.Windows.Forms.TextBox textBox_Value;
      private System.Windows.Forms.TextBox textBox_Key;
      private System.Windows.Forms.TextBox textBox_Section;
      private System.Windows.Forms.Button button_LoadSetting;
      private System.Windows.Forms.Button button_CmdTst;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
      private System.Windows.Forms.ToolStripMenuItem saveSettingToolStripMenuItem;
      private System.Windows.Forms.GroupBox groupBox22;
      private System.Windows.Forms.Label label36;
      private System.Windows.Forms.GroupBox groupBox21;
      private System.Windows.Forms.ToolTip toolTip_PrTest;
      private System.Windows.Forms.TextBox textBox_PrBar;
      private System.Windows.Forms.TextBox textBox_PrStr;
      private System.Windows.Forms.Button b_PR_PrintBAR_AP;
      #endregion

      #region Methods: for Main, Des, Load & etc.

//**********************************************************************
      public Form1( )
      {
         // InitializeComponent runs first so that the controls exist before the rest of the
         // constructor or the Load handler touches them.
         InitializeComponent( );
         // Application.StartupPath is the folder of the executable, so AllUsers.ini is expected
         // next to the program, like config.ini.
         cfg = new ConfigIni( Path.Combine( Application.StartupPath,"AllUsers.ini" ) );

         // Turns off, for the whole process, the WinForms check that throws when a control is used
         // from a thread other than the one that created it. With it off, worker and port-event
         // code can set control properties directly instead of going through Invoke.
         System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
      }

//**********************************************************************
      private void Form1_Load( object sender,EventArgs e )
      {
         // The plain title is set first; the work-mode suffix is added only after the self-test
         // passes.
         this.Text = FormHeadText;
//====================================================================== 
         if( !TestRunOK( ) )               // AutoTest
         {
            // The flag tells Form1_FormClosing to exit without asking. The return keeps every
            // loading step below from running.
            AutoClosingFLG = true;
            this.Close( );
            return;
         }         

//....................................
         this.Text = FormHeadText + WorkModeText;
//.......................................................................  
         string path = Application.ExecutablePath;
         // Example: for "C:\Tools\zPrint.exe", App_Path is "C:\Tools" with no trailing
         // backslash, and App_Name is "zPrint.exe".
         App_Path = Path.GetDirectoryName( path );                              // !! Director Path WITHOUT last separator
         App_Name = Path.GetFileName( path );
         // Drops the last four characters, which are taken to be an extension such as ".exe". For
         // example, "zPrint.exe" gives "zPrint".
         App_Title = App_Name.Substring( 0,App_Name.Length - 4 );
         // Paths built from App_Path join it with Path.Combine because App_Path has no separator
         // at the end.
         IniFile_Path = Path.Combine( App_Path,"config.ini" );
         // All setup steps share one try block. The first failure skips every later step (port
         // handshake and encoding, log start, map table, keys, instr0.cmd) and only logs the
         // message; the form still opens.
         try
         {
            // Settings load in this order: directories and RFID, then printer offsets, blank
            // options, test defaults and port items. The handshake check below reads serialPort1
            // as it stands after all of these calls.
            Prp.LoadAll_Setting( );                                                // Directories & RFID
            LoadAllUsers_Setting( );                                               // Printer Sonfigeration (Offset Pozs)
            LoadPAR_BL_LQS( );
            LoadDefParTest( );
            LoadItems_SerialPort( );
//............................. for RTS
            RTS_EnableFL = true;
            // When the handshake itself uses RTS, the SerialPort class drives that line and
            // rejects manual RtsEnable changes. RTS_EnableFL therefore records whether manual RTS
            // control is allowed: false for RequestToSend and RequestToSendXOnXOff, true for any
            // other handshake.
            switch( serialPort1.Handshake )
            {
               case Handshake.RequestToSend:
               case Handshake.RequestToSendXOnXOff:
                  RTS_EnableFL = false;
                  break;

            }
            // Code page 1251 is the Windows Cyrillic encoding. It governs how strings written to
            // or read from the port become bytes; writes of byte arrays are not affected.
            serialPort1.Encoding = System.Text.Encoding.GetEncoding( 1251 );

//.............................
            DispPrStatus( );
//............................. Start Info
            if( FrmAlert.IsDisposed )
               FrmAlert = new Frm_Alert( );

            // Show followed by BringToFront puts the log above the main form. Its first lines are
            // the start message with date and time, the program folder and the product version.
            FrmAlert.Show( );
            FrmAlert.BringToFront( );
            FrmAlert.DPC( "Программа <" + this.Text + "> запущена " +
                          DateTime.Now.ToLongDateString( ) + " " +
                          DateTime.Now.ToLongTimeString( ) );
      
            FrmAlert.DPC( App_Path );
            FrmAlert.DPC( "Версия: " + Application.ProductVersion );
//............................. 
            CreateMapTab( );
//.............................
            ReaderSetKeys( );           
//.............................
            File.Delete( Path.Combine( ExDir,"instr0.cmd" ) );
            // instr0.cmd is deleted first so that AppendAllText starts a new file holding just "0"
            // instead of adding to an old one. File.Delete does not throw when the file is absent,
            // but it does throw when the exchange folder is missing, and that case lands in the
            // catch. EnableExecSM_FLG is raised before the file appears, the same order the
            // instruction menu handler uses.
            EnableExecSM_FLG = true;
            File.AppendAllText( Path.Combine( ExDir,"instr0.cmd" ), "0" );
         }
         catch( Exception ex )
         {
            // The handler name is prefixed so the log shows where the error came from.
            String s = "Frm_Main_Load - " + ex.Message;
            FrmAlert.DPC_E( s );
         }
      }
//**********************************************************************
      private void Form1_FormClosing( object sender,FormClosingEventArgs e )
      {
         // The Application.Exit calls below raise this event again (on Mono with no end).
         if( e.CloseReason == CloseReason.ApplicationExitCall )
            return;
         // After a failed self-test, the log window is closed and the application ends without
         // asking and without saving settings.
         if( AutoClosingFLG )                                                   // i.e. : Bad System Work
         {
            if( FrmAlert.IsDisposed == false )                                  // 
               FrmAlert.Close( );                                               // 
                                                                                //
            Application.Exit( );                                                //
            return;                                                             //
         }
//............ Normal system Closing
         DialogResult result = MessageBox.Show(
            "     Вы действительно хотите выйти ?" +
            "                                         ",
            "ВЫХОД", MessageBoxButtons.OKCancel,
            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 );
         // On OK, the settings are saved before the log window closes and the application exits.
         // On Cancel, e.Cancel keeps the main form open and nothing is saved.
         if( result == DialogResult.OK )
         {
            Form1_FormClosingSave( sender,e );                                  // RunEN, settings, Form0 for good
            if( FrmAlert.IsDisposed == false )                                  // Close Form0
               this.FrmAlert.Close( );                                          // 
            Application.Exit( );                                                // Close Main
         }
         else
            e.Cancel = true;
      }
//**********************************************************************

      #endregion

      #region ..........................................................

      //*************************************************************  BLK-forms where Use Load_PrintPoz( )
      private void blankLQSToolStripMenuItem_Click( object sender,EventArgs e )
      {
         // Pages are removed, not disposed, so the page fields keep them and each menu handler can
         // put back the one page it needs. tabControl1 shows exactly one page at a time.
         this.tabControl1.Controls.Clear( );
         this.tabControl1.Controls.Add( this.tabPage10 );
         // The page is added before its parameters are loaded, and the control is made visible
         // only after the load.
         LoadPAR_BL_LQS( );
         this.tabControl1.Visible = true;

      }
      //*************************************************************
      private void AboutToolStripMenuItem_Click( object sender,EventArgs e )
      {
         // ShowDialog blocks until the About box closes. Closing a modal dialog hides it rather
         // than disposing it, so the same FrmAbout instance can be shown again.
         FrmAbout.ShowDialog( );

      }
      //*************************************************************
      private void ShowToolStripMenuItem_Click( object sender,EventArgs e )
      {
         // A log window closed by the user is disposed, so a new one replaces it. Setting the
         // Normal state brings back a minimized window before it is shown.
         if( FrmAlert.IsDisposed )
            FrmAlert = new Frm_Alert( );                                        //

         FrmAlert.WindowState = FormWindowState.Normal;
         FrmAlert.Show();
         FrmAlert.BringToFront();
      }

      //*************************************************************
      private void HideToolStripMenuItem_Click( object sender,EventArgs e )
      {
         // Hide only makes the window invisible; its contents stay, and the Show item brings it
         // back.
         FrmAlert.Hide();
      }
      //*************************************************************
      private void PropertiesToolStripMenuItem_Click( object sender,EventArgs e )
      {
         // Same page swap as the blank-options item. SelectedItem is set to 0 before LoadPAR so
         // that the value is in place when LoadPAR runs.
         this.tabControl1.Controls.Clear( );
         this.tabControl1.Controls.Add( this.tabPage1 );
         this.SelectedItem = 0;                        // indicate on DRAFT
         LoadPAR( );
         this.tabControl1.Visible = true;
      }
      //************************* Instruction ***********************
      private void ExecInstrictionToolStripMenuItem_Click( object sender,EventArgs e )
      {
         // Any failure while picking, reading, copying, waiting or renaming goes to the log
         // window, and the handler then returns.
         try
         {
            // The first filter entry, *.cmd, is the default. InitialDirectory points at the
            // ARF_Instr subfolder of the exchange folder.
            OpenFileDialog1.Filter = "Instruct File (*.CMD)|*.cmd|" +
                                     "All Files (*.*)|*.*";
            OpenFileDialog1.Title = "Выберите файл команды для выполнения";
            OpenFileDialog1.ValidateNames = true;
            OpenFileDialog1.InitialDirectory = Path.Combine( ExDir,"ARF_Instr" );
            if( OpenFileDialog1.ShowDialog( ) == DialogResult.OK )
            {
               string fn = OpenFileDialog1.FileName;
               // Only the file name of the chosen file is kept; it is placed in the exchange
               // folder, where the instruction watcher picks it up.
               // Example: "C:\ExDir\ARF_Instr\print.cmd" becomes "C:\ExDir\print.cmd".
               fn = Path.Combine( ExDir,Path.GetFileName( fn ) );    // Для 0.7.1.29

               // Any existing file of the same name in the exchange folder is removed first.
               DeleteFile( fn );
               // The chosen file is read before the copy is created, so a failed read leaves no
               // open file behind.
               byte[] b0 = File.ReadAllBytes(OpenFileDialog1.FileName);
               FileStream fs = File.Create( fn );
               // The flag is raised after the file is created but before any bytes are written to
               // it.
               EnableExecSM_FLG = true;                               // 
               fs.Write( b0,0,b0.Length);
               // The stream stays open for 100 ms after writing, and then Close releases the file.
               Thread.Sleep(100);
               fs.Close( );
               // Polls for Status.ans while DoEvents keeps the form redrawing and handling input.
               // Other menu items can therefore still be clicked during the wait, and the loop
               // ends only once the file exists.
               FrmAlert.DPC_D( "Wait Status.ans" );
               do
               {
                  Application.DoEvents( );
               } while( !File.Exists( STATUS_FileName ) );
               // The status file is renamed to Status.777, so the next run of this item waits for
               // a fresh Status.ans. File.Move throws if Status.777 already exists, and that case
               // ends up in the catch below.
               File.Move( STATUS_FileName,Path.Combine( ExDir,"Status.777" ) );  
               FrmAlert.DPC_D( "End execute Instr" );
            }
         }
         catch( Exception ex )
         {
            FrmAlert.DPC_E( "ExecInstrictionToolStripMenuItem_Click Exception - " + ex.Message );
         }
      }

      //*************************************************************
      private void SetBarPozToolStripMenuItem_Click( object sender,EventArgs e )
      {
         // Same page swap as the other settings items, with SelectedItem set to 1 for tabPage2
         // before LoadPAR runs.
         this.tabControl1.Controls.Clear();
         this.tabControl1.Controls.Add( this.tabPage2 );
         this.SelectedItem = 1;
         LoadPAR( );
         this.tabControl1.Visible = true;
      }
      #endregion
   }
}
