/*
 * Holds every setting as a public static field that forms read and write directly. LoadAll_Setting
 * passes each field as its own default to a Get overload picked by the field's type, so a key that
 * is not read leaves the field as it was. The Save methods turn fields into text with ToString and
 * write them through ConfigIni. Section and key names are repeated as literals in both directions
 * and must stay matched.
 */
using System;

namespace TALTEVIO
{
    /// <summary>
    /// The program's settings. Positions are in tenths of a mm. LoadAll_Setting reads them from
    /// Form1.IniFile_Path, keeping the value in place for a key that is missing or does not parse;
    /// each Save..._Setting writes one group there, SavePar writes them all. Keys are the member
    /// names.
    /// </summary>
    static class Prp
    {
        // [SerialPort]: printer mode, as LoadDefParModePrint sets the page
        public static byte SP_Mode = 1;
        /// <summary>
        /// Chosen once, when the type is first used: /dev/ttyS0 on Unix, COM1 elsewhere; a stored
        /// SP_PortName replaces it.
        /// </summary>
        public static string SP_PortName = Environment.OSVersion.Platform == PlatformID.Unix ? "/dev/ttyS0" : "COM1";
        /// <summary>
        /// The port parameters are kept as text and pass through load and save unchanged; nothing
        /// here checks them.
        /// </summary>
        public static string SP_BaudRate = "115200";
        public static string SP_DataBits = "8";
        public static string SP_Parity = "None";
        public static string SP_StopBits = "One";
        public static string SP_Handshake = "RequestToSend";
        /// <summary>
        /// Saved as True or False by bool.ToString, which the bool Get reads back.
        /// </summary>
        public static bool SP_DTR_Fl = true;
        public static bool SP_RTS_Fl = false;

        // [BlankT]: requisition
        public static Int16 BLT_LeftPoz = 120;
        public static Int16 BLT_TopPoz = 170;
        public static Int16 BLT_HorPozPrBK = 115;
        /// <summary>
        /// In tenths of a mm 820 is 82.0 mm; Int16 bounds every position to -3276.8..3276.7 mm.
        /// </summary>
        public static Int16 BLT_VertPozPrBK = 820;
        public static Int16 BLT_HorPozRdBK = 850;
        /// <summary>
        /// Positions may be negative: -220 is 22.0 mm the other way.
        /// </summary>
        public static Int16 BLT_VertPozRdBK = -220;

        // [BlankK]: counterfoil
        public static Int16 BLK_LeftPoz = 120;
        public static Int16 BLK_TopPoz = 170;
        public static Int16 BLK_HorPozPrBK = 115;
        public static Int16 BLK_VertPozPrBK = 820;
        public static Int16 BLK_HorPozRdBK = 850;
        /// <summary>
        /// Defaults match BlankT except this one, 790 against -220.
        /// </summary>
        public static Int16 BLK_VertPozRdBK = 790;

        // [Blank]
        public static bool BL_LQ_TypeFLG = false;
        public static bool BL_ShowFLG = false;
        public static bool BL_Dos866FLG = false;
        public static bool MI_BitSync_FL = false;
        /// <summary>
        /// LoadTO is read from [Blank], but SaveBL_Setting does not write it; only SavePar saves
        /// it.
        /// </summary>
        public static int LoadTO = 20;

        // [RFID]: the zone is sectors MI_FirstSect..MI_LastSect; the transport key goes to
        // reader key record MI_LastSect, which PR_LoadBlank uses as record 0x0F
        public static Int16 BL_VertPozFindRF = -450;
        public static Int16 MI_FirstSect = 1;
        public static Int16 MI_LastSect = 15;
        public static bool MI_Key2Data_FL = false;
        /// <summary>
        /// Keys are 12 hex digits (6 bytes) and access values 6 hex digits (3 bytes); here they are
        /// only text, and nothing checks their form.
        /// </summary>
        public static string MI_TransportKey = "FFFFFFFFFFFF";
        public static string MI_TransportAccess = "FF0780";
        public static string MI_ProtectKey = "FFFFFFFFFFFF";
        public static string MI_ProtectAccess = "FF0780";

        // [Alert]: the message window
        public static bool AL_BellON = false;
        public static bool AL_OnTOP = false;
        public static bool AL_PopUP = false;
        public static bool AL_UseLogFile = false;
        /// <summary>
        /// Stored and saved as this literal text; nothing in this class expands it.
        /// </summary>
        public static string AL_LogFileDir = "%App_Path%";
        /// <summary>
        /// Days to keep logs; Frm_AlertOp accepts 1..32767, and setting its spinner to a value
        /// outside that throws.
        /// </summary>
        public static Int16 AL_LogFileLim = 30;
        /// <summary>
        /// Both levels are indexes into Frm_AlertOp's six-item level list, so 0..5.
        /// </summary>
        public static byte AL_LogLevel = 0;
        public static byte AL_ShowLevel = 0;
        /// <summary>
        /// The key string matches this name exactly; changing either makes existing files fall back
        /// to 600.
        /// </summary>
        public static int AL_Form_Widht = 600;
        public static int AL_Form_Height = 400;
        public static int AL_Form_Top = 0;
        public static int AL_Form_Left = 0;

        // Not kept on disk
        public static bool AbortLoadFlg = false;
        /// <summary>
        /// FrmPrDoc copies these into its caption and label on Load, so they must be set before it
        /// is shown.
        /// </summary>
        public static string HeadFrm = "";
        public static string TextFrm = "";

        /// <summary>
        /// Opens the file once and refreshes every field in section order. Because each current
        /// value is the fallback, calling it again or on a partial file changes only keys that
        /// exist and parse.
        /// </summary>
        public static void LoadAll_Setting()
        {
            ConfigIni ini = new ConfigIni(Form1.IniFile_Path);
            string s = "SerialPort";
            // The overload follows the default's type: SP_Mode is byte, so a stored 300 fails
            // byte.TryParse and SP_Mode stays 1.
            SP_Mode = Get(ini, s, "SP_Mode", SP_Mode);
            SP_PortName = Get(ini, s, "SP_PortName", SP_PortName);
            SP_BaudRate = Get(ini, s, "SP_BaudRate", SP_BaudRate);
            SP_DataBits = Get(ini, s, "SP_DataBits", SP_DataBits);
            SP_Parity = Get(ini, s, "SP_Parity", SP_Parity);
            SP_StopBits = Get(ini, s, "SP_StopBits", SP_StopBits);
            SP_Handshake = Get(ini, s, "SP_Handshake", SP_Handshake);
            SP_DTR_Fl = Get(ini, s, "SP_DTR_Fl", SP_DTR_Fl);
            SP_RTS_Fl = Get(ini, s, "SP_RTS_Fl", SP_RTS_Fl);
            s = "BlankT";
            BLT_LeftPoz = Get(ini, s, "BLT_LeftPoz", BLT_LeftPoz);
            BLT_TopPoz = Get(ini, s, "BLT_TopPoz", BLT_TopPoz);
            BLT_HorPozPrBK = Get(ini, s, "BLT_HorPozPrBK", BLT_HorPozPrBK);
            BLT_VertPozPrBK = Get(ini, s, "BLT_VertPozPrBK", BLT_VertPozPrBK);
            BLT_HorPozRdBK = Get(ini, s, "BLT_HorPozRdBK", BLT_HorPozRdBK);
            BLT_VertPozRdBK = Get(ini, s, "BLT_VertPozRdBK", BLT_VertPozRdBK);
            s = "BlankK";
            BLK_LeftPoz = Get(ini, s, "BLK_LeftPoz", BLK_LeftPoz);
            BLK_TopPoz = Get(ini, s, "BLK_TopPoz", BLK_TopPoz);
            BLK_HorPozPrBK = Get(ini, s, "BLK_HorPozPrBK", BLK_HorPozPrBK);
            BLK_VertPozPrBK = Get(ini, s, "BLK_VertPozPrBK", BLK_VertPozPrBK);
            BLK_HorPozRdBK = Get(ini, s, "BLK_HorPozRdBK", BLK_HorPozRdBK);
            BLK_VertPozRdBK = Get(ini, s, "BLK_VertPozRdBK", BLK_VertPozRdBK);
            s = "Blank";
            BL_LQ_TypeFLG = Get(ini, s, "BL_LQ_TypeFLG", BL_LQ_TypeFLG);
            BL_ShowFLG = Get(ini, s, "BL_ShowFLG", BL_ShowFLG);
            BL_Dos866FLG = Get(ini, s, "BL_Dos866FLG", BL_Dos866FLG);
            MI_BitSync_FL = Get(ini, s, "MI_BitSync_FL", MI_BitSync_FL);
            LoadTO = Get(ini, s, "LoadTO", LoadTO);
            s = "RFID";
            BL_VertPozFindRF = Get(ini, s, "BL_VertPozFindRF", BL_VertPozFindRF);
            MI_FirstSect = Get(ini, s, "MI_FirstSect", MI_FirstSect);
            MI_LastSect = Get(ini, s, "MI_LastSect", MI_LastSect);
            MI_Key2Data_FL = Get(ini, s, "MI_Key2Data_FL", MI_Key2Data_FL);
            MI_TransportKey = Get(ini, s, "MI_TransportKey", MI_TransportKey);
            MI_TransportAccess = Get(ini, s, "MI_TransportAccess", MI_TransportAccess);
            MI_ProtectKey = Get(ini, s, "MI_ProtectKey", MI_ProtectKey);
            MI_ProtectAccess = Get(ini, s, "MI_ProtectAccess", MI_ProtectAccess);
            s = "Alert";
            AL_BellON = Get(ini, s, "AL_BellON", AL_BellON);
            AL_OnTOP = Get(ini, s, "AL_OnTOP", AL_OnTOP);
            AL_PopUP = Get(ini, s, "AL_PopUP", AL_PopUP);
            AL_UseLogFile = Get(ini, s, "AL_UseLogFile", AL_UseLogFile);
            AL_LogFileDir = Get(ini, s, "AL_LogFileDir", AL_LogFileDir);
            // Parsing is the only check: a stored 0 or -5 is accepted here, although Frm_AlertOp's
            // spinner starts at 1.
            AL_LogFileLim = Get(ini, s, "AL_LogFileLim", AL_LogFileLim);
            AL_LogLevel = Get(ini, s, "AL_LogLevel", AL_LogLevel);
            AL_ShowLevel = Get(ini, s, "AL_ShowLevel", AL_ShowLevel);
            AL_Form_Widht = Get(ini, s, "AL_Form_Widht", AL_Form_Widht);
            AL_Form_Height = Get(ini, s, "AL_Form_Height", AL_Form_Height);
            AL_Form_Top = Get(ini, s, "AL_Form_Top", AL_Form_Top);
            AL_Form_Left = Get(ini, s, "AL_Form_Left", AL_Form_Left);
        }

        /// <summary>
        /// Each group method opens the file itself. The writes below cover the keys no group method
        /// writes: LoadTO, the RFID sectors and keys, and all of [Alert]. A new setting must be
        /// added here or to a group to be saved.
        /// </summary>
        public static void SavePar()
        {
            SaveSP_Setting();
            SaveBLT_Setting();
            SaveBarBLT_Setting();
            SaveBLK_Setting();
            SaveBarBLK_Setting();
            SaveBL_Setting();
            SaveBLRF_Setting();
            ConfigIni ini = new ConfigIni(Form1.IniFile_Path);
            string s = "Blank";
            ini.Write(s, "LoadTO", LoadTO.ToString());
            s = "RFID";
            ini.Write(s, "MI_FirstSect", MI_FirstSect.ToString());
            ini.Write(s, "MI_LastSect", MI_LastSect.ToString());
            ini.Write(s, "MI_Key2Data_FL", MI_Key2Data_FL.ToString());
            ini.Write(s, "MI_TransportKey", MI_TransportKey);
            ini.Write(s, "MI_TransportAccess", MI_TransportAccess);
            ini.Write(s, "MI_ProtectKey", MI_ProtectKey);
            ini.Write(s, "MI_ProtectAccess", MI_ProtectAccess);
            s = "Alert";
            ini.Write(s, "AL_BellON", AL_BellON.ToString());
            ini.Write(s, "AL_OnTOP", AL_OnTOP.ToString());
            ini.Write(s, "AL_PopUP", AL_PopUP.ToString());
            ini.Write(s, "AL_UseLogFile", AL_UseLogFile.ToString());
            ini.Write(s, "AL_LogFileDir", AL_LogFileDir);
            ini.Write(s, "AL_LogFileLim", AL_LogFileLim.ToString());
            ini.Write(s, "AL_LogLevel", AL_LogLevel.ToString());
            ini.Write(s, "AL_ShowLevel", AL_ShowLevel.ToString());
            ini.Write(s, "AL_Form_Widht", AL_Form_Widht.ToString());
            ini.Write(s, "AL_Form_Height", AL_Form_Height.ToString());
            ini.Write(s, "AL_Form_Top", AL_Form_Top.ToString());
            ini.Write(s, "AL_Form_Left", AL_Form_Left.ToString());
        }

        /// <summary>
        /// Writes all of [SerialPort]; SP_Mode goes out as decimal text, which the byte Get parses
        /// back.
        /// </summary>
        public static void SaveSP_Setting()
        {
            ConfigIni ini = new ConfigIni(Form1.IniFile_Path);
            string s = "SerialPort";
            ini.Write(s, "SP_Mode", SP_Mode.ToString());
            ini.Write(s, "SP_PortName", SP_PortName);
            ini.Write(s, "SP_BaudRate", SP_BaudRate);
            ini.Write(s, "SP_DataBits", SP_DataBits);
            ini.Write(s, "SP_Parity", SP_Parity);
            ini.Write(s, "SP_StopBits", SP_StopBits);
            ini.Write(s, "SP_Handshake", SP_Handshake);
            ini.Write(s, "SP_DTR_Fl", SP_DTR_Fl.ToString());
            ini.Write(s, "SP_RTS_Fl", SP_RTS_Fl.ToString());
        }

        /// <summary>The Blank LQS page.</summary>
        public static void SaveBL_Setting()
        {
            // Writes the four [Blank] flags; LoadTO, in the same section, keeps whatever the file
            // already holds.
            ConfigIni ini = new ConfigIni(Form1.IniFile_Path);
            string s = "Blank";
            ini.Write(s, "BL_LQ_TypeFLG", BL_LQ_TypeFLG.ToString());
            ini.Write(s, "BL_ShowFLG", BL_ShowFLG.ToString());
            ini.Write(s, "BL_Dos866FLG", BL_Dos866FLG.ToString());
            ini.Write(s, "MI_BitSync_FL", MI_BitSync_FL.ToString());
        }

        /// <summary>The requisition page.</summary>
        public static void SaveBLT_Setting()
        {
            // Writes only the layout keys of [BlankT]; the bar-code read position belongs to
            // SaveBarBLT_Setting.
            ConfigIni ini = new ConfigIni(Form1.IniFile_Path);
            string s = "BlankT";
            ini.Write(s, "BLT_LeftPoz", BLT_LeftPoz.ToString());
            ini.Write(s, "BLT_TopPoz", BLT_TopPoz.ToString());
            ini.Write(s, "BLT_HorPozPrBK", BLT_HorPozPrBK.ToString());
            ini.Write(s, "BLT_VertPozPrBK", BLT_VertPozPrBK.ToString());
        }

        /// <summary>The counterfoil page.</summary>
        public static void SaveBLK_Setting()
        {
            // Same split as SaveBLT_Setting, for [BlankK]; SaveBarBLK_Setting writes the rest.
            ConfigIni ini = new ConfigIni(Form1.IniFile_Path);
            string s = "BlankK";
            ini.Write(s, "BLK_LeftPoz", BLK_LeftPoz.ToString());
            ini.Write(s, "BLK_TopPoz", BLK_TopPoz.ToString());
            ini.Write(s, "BLK_HorPozPrBK", BLK_HorPozPrBK.ToString());
            ini.Write(s, "BLK_VertPozPrBK", BLK_VertPozPrBK.ToString());
        }

        /// <summary>The RFID tag page.</summary>
        public static void SaveBLRF_Setting()
        {
            // Writes just this one [RFID] key; the sector and key settings reach the file only
            // through SavePar.
            new ConfigIni(Form1.IniFile_Path).Write("RFID", "BL_VertPozFindRF", BL_VertPozFindRF.ToString());
        }

        /// <summary>The requisition's bar-code read position.</summary>
        public static void SaveBarBLT_Setting()
        {
            ConfigIni ini = new ConfigIni(Form1.IniFile_Path);
            // The section name is a literal here and must equal the one LoadAll_Setting reads.
            ini.Write("BlankT", "BLT_HorPozRdBK", BLT_HorPozRdBK.ToString());
            ini.Write("BlankT", "BLT_VertPozRdBK", BLT_VertPozRdBK.ToString());
        }

        /// <summary>The counterfoil's bar-code read position.</summary>
        public static void SaveBarBLK_Setting()
        {
            ConfigIni ini = new ConfigIni(Form1.IniFile_Path);
            ini.Write("BlankK", "BLK_HorPozRdBK", BLK_HorPozRdBK.ToString());
            ini.Write("BlankK", "BLK_VertPozRdBK", BLK_VertPozRdBK.ToString());
        }

        static string Get(ConfigIni ini, string sec, string key, string def)
        {
            // Any text is a valid string, so presence is decided by KeyExists; a key that is
            // present always wins over def, whatever its text.
            return ini.KeyExists(sec, key) ? ini.Read(sec, key) : def;
        }

        static bool Get(ConfigIni ini, string sec, string key, bool def)
        {
            bool v;
            // No KeyExists check here: the parse alone decides. bool.TryParse takes true or false
            // in any letter case, so a stored 1 or yes keeps def.
            return bool.TryParse(ini.Read(sec, key), out v) ? v : def;
        }

        static byte Get(ConfigIni ini, string sec, string key, byte def)
        {
            byte v;
            // byte accepts 0..255; 256 or -1 fail and keep def.
            return byte.TryParse(ini.Read(sec, key), out v) ? v : def;
        }

        static Int16 Get(ConfigIni ini, string sec, string key, Int16 def)
        {
            Int16 v;
            // Int16 accepts -32768..32767; 40000 keeps def rather than wrapping.
            return Int16.TryParse(ini.Read(sec, key), out v) ? v : def;
        }

        static int Get(ConfigIni ini, string sec, string key, int def)
        {
            int v;
            // This overload serves LoadTO and the window's size and position.
            return int.TryParse(ini.Read(sec, key), out v) ? v : def;
        }
    }
}
