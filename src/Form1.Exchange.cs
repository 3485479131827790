/*
 * Exchanges framed requests with an RF device over the serial port, runs commands that arrive as
 * files in ExDir, and handles the form's manual test controls. RF_OutKadrCreate builds a request
 * (optional sync byte, 0xFD, byte-stuffed body, CRC, 0xFE). RF_CommandOut sends it, polls for the
 * answer and checks its CRC and header, leaving the outcome in the shared RF_Status field, where 0
 * means success. Block reads and writes authenticate a sector first and record it in AuthSect, so
 * later blocks of that sector skip authentication. Command files reach NewInstr through the
 * watcher; it runs ExecCmd and publishes the AwB answer bytes as hex by writing an answer file and
 * then renaming it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace TALTEVIO
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Authenticates the sector that holds AbsBlock unless AuthSect already names it. With four
        /// blocks per sector, AbsBlock 9 gives Sector 2, and a later call for block 10 finds
        /// AuthSect 2 and sends nothing. Sector is set as a side effect, and ReadBlock relies on
        /// that. On failure RF_Status ends as 0x85 and AwB and AnswerTxt hold the error, so callers
        /// only need to test RF_Status.
        /// </summary>
        private void VtRf_AbsBlock_AuthE2()
        {
            // Cleared first so that the caller still sees success when the sector is already
            // authenticated and nothing is sent.
            RF_Status = 0;
            Sector = AbsBlock / 4;
            if (Sector != AuthSect)
            {
                try
                {
                    // Request layout: command byte, key type, the four UID bytes, E2RecNb and the
                    // absolute block number, which the cast cuts to its low byte.
                    byte[] Data = new byte[8];
                    Data[0] = 0x15;		        // AUTHN
                    Data[1] = KeyType;
                    Buffer.BlockCopy(UID4, 0, Data, 2, 4);
                    Data[6] = E2RecNb;
                    Data[7] = (byte)AbsBlock;
                    // RF_CommandOut overwrites RF_Status with the transport or device result; only
                    // 0 counts as authenticated.
                    RF_CommandOut(500, ref Data);
                    if (RF_Status == 0)
                    {
                        // Recorded only on success, so a failed attempt is tried again on the next
                        // call for this sector.
                        AuthSect = Sector;
                    }
                    else
                    {
                        // 0xFF is the timeout code set by RF_CommandOut. For it and for 0xFB,
                        // VtRf_ClearError runs before the error answer is built.
                        if ((RF_Status == 0xFF) || (RF_Status == 0xFB))
                        {
                            VtRf_ClearError();
                        }
                        // Answer 0F B1 01 marks a rejected key and 0F B1 03 in the catch marks an
                        // exception. Both force RF_Status to 0x85, so the device's own code is not
                        // kept.
                        SetAwB(0x0F);
                        AddAwB(0xB1);
                        AddAwB(01);
                        AnswerTxt = "ERROR - Неверное значение ключа доступа";
                        FrmAlert.DPC_E("Ошибка доступа Сектор-" + Sector.ToString() + " E2RecNb-" + E2RecNb.ToString());
                        RF_Status = 0x85;
                    }
                }
                catch (Exception ex)
                {
                    FrmAlert.DPC_E("MifareStandard_AuthE2_A Exception" + ex.Message);
                    SetAwB(0x0F);
                    AddAwB(0xB1);
                    AddAwB(03);
                    AnswerTxt = "ERROR - Ошибка выполнения запроса";
                    RF_Status = 0x85;
                }
            }
        }

        /// <summary>
        /// Writes the block at AbsBlock, authenticating its sector first when AuthSect differs.
        /// TSect is a local, so unlike ReadBlock this does not depend on the caller having set
        /// Sector. An authentication failure returns before MifareStandard_Write and leaves the
        /// error answer built by VtRf_AbsBlock_AuthE2.
        /// </summary>
        private void WriteBlock()
        {
            RF_Status = 0;
            int TSect = AbsBlock / 4;
            if (TSect != AuthSect)
            {
                VtRf_AbsBlock_AuthE2();
                if (RF_Status != 0) { return; }
                AuthSect = TSect;
            }
            MifareStandard_Write();
        }

        /// <summary>
        /// Reads the block at AbsBlock. The check below compares the Sector field as the caller
        /// left it. VtRf_AbsBlock_AuthE2 then recomputes Sector from AbsBlock and makes its own
        /// check. The read runs only while RF_Status is still 0 after authentication.
        /// </summary>
        private void ReadBlock()
        {
            RF_Status = 0;
            if (Sector != AuthSect)
            {
                if (UseProtKey_FL)
                { VtRf_AbsBlock_AuthE2(); }
                else
                { VtRf_AbsBlock_AuthE2(); }
            }
            if (RF_Status == 0)
            {
                // When authentication ran, Sector now equals AbsBlock / 4, so AuthSect names the
                // sector that was just authenticated.
                AuthSect = Sector;
                MifareStandard_Read();
            }
        }
      
        /// <summary>
        /// Builds an outgoing frame in OutKadrBuf. The layout is an optional 0xAA sync byte, then
        /// 0xFD, then the stuffed body (0, frame number, data), then the CRC low and high bytes,
        /// then 0xFE. The CRC covers only the 0, the frame number and the data, and is computed on
        /// the bytes before stuffing.
        /// </summary>
        private bool RF_OutKadrCreate(byte[] data)
        {
            bool T;
            try
            {
                // Starts the buffer with the optional 0xAA sync byte. The 0xFD start marker goes
                // through AddKaB, so it is neither stuffed nor part of the CRC.
                InitKaB();
                AddKaB(0xFD);
                RF_StartCRC();
                AddKaBB(0);
                // The frame number comes from the NUD_KadrNum control, which RF_CommandOut
                // advances after each exchange. It is kept in RF_KadrNB to match against the
                // answer.
                RF_KadrNB = (byte)NUD_KadrNum.Value;
                AddKaBB(RF_KadrNB);
                // The first data byte is the command code, kept so RF_CommandOut can check that
                // the answer echoes it.
                RF_CmdCod = data[0];
                foreach (byte b in data)
                {
                    AddKaBB(b);
                }
                // The CRC must stop before its own bytes are added. AddKaBB feeds bytes to the CRC
                // only while FL_CalcCRC is set, so the CRC bytes are stuffed but not hashed.
                RF_StopCRC();
                // Low byte first. Shifting CRC16 in place leaves only the high byte for the next
                // line, so CRC16 no longer holds the full value afterwards.
                AddKaBB((byte)(CRC16 & 0xFF));
                CRC16 = (ushort)(CRC16 >> 8);
                AddKaBB((byte)(CRC16 & 0xFF));
                AddKaB(0xFE);
                T = true;
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported as false instead of thrown, such as an empty
                // data array failing at data[0] or a frame too long for OutKadrBuf.
                FrmAlert.DPC_E("RF_OutKadrCreate Exception " + ex.Message);
                T = false;
            }
            return T;
        }

        /// <summary>
        /// Sends the first SpOutBufCount bytes of OutKadrBuf and logs them in hex under the header
        /// chosen by Prp.SP_Mode. A write failure sets RF_Status to 0x86 and returns false, which
        /// makes RF_CommandOut reopen the port.
        /// </summary>
        private bool RF_OutKadrSend()
        {
            try
            {
                serialPort1.Write(OutKadrBuf, 0, SpOutBufCount);
                DumpBufShort(HeadOut[Prp.SP_Mode], OutKadrBuf, 0, SpOutBufCount);
                return true;
            }
            catch (Exception ex)
            {
                FrmAlert.DPC_E("RF_OutKadrSend Exception " + ex.Message);
                RF_Status = 0x86;
                return false;
            }
        }

        /// <summary>
        /// Sends one request and waits for its answer, with one retry, and only an answer with a
        /// good CRC ends the loop early. RF_Status ends as 0 or the device's status byte on
        /// success. The error codes are 0xFF for a timeout, 0x84 for a bad CRC, 0x86 for a send
        /// failure, 0x81 to 0x83 for a header mismatch, and 0x85 when the frame cannot be built.
        /// Once the frame is built, the frame number advances whether or not the exchange worked.
        /// </summary>
        private void RF_CommandOut(int timeout, ref byte[] data)		// Формирование и выдача кадра запроса
        {
            int Rept = 1;
            if (!RF_OutKadrCreate(data))
            {
                SetAwB(0x0F);
                AddAwB(0xB1);
                AddAwB(03);
                AnswerTxt = "ERROR - Ошибка формирования кадра запроса";
                RF_Status = 0x85;
                return;
            }
            while (true)
            {
                // The timeout, the receive phase "WaitSTX" and the ready flag are reset before
                // every attempt, including the retry.
                TO_RfCmd = timeout;
                FAZA_SpInpAnswer = "WaitSTX";
                AnswerReadyFLG = false;
                if (!RF_OutKadrSend())
                {
                    // After a send failure the port is closed and reopened in RF mode, and that
                    // attempt counts against the retry.
                    CloseSerialPort();
                    OpenSP_RfMode();
                    if (AwB[0] != 0)
                    {
                        RF_Status = 0x86;
                    }
                }
                else
                {
                    // Pumps UI messages and polls the port until an answer is flagged ready or
                    // TO_RfCmd reaches zero.
                    while ((TO_RfCmd != 0) && (AnswerReadyFLG == false))
                    {
                        Application.DoEvents();
                        SP_Poll();
                    }
                    // TO_RfCmd at zero means no answer arrived in time, which is reported as 0xFF.
                    if (TO_RfCmd == 0)
                    {
                        RF_Status = 0xFF;
                    }
                    else
                    {
                        TO_RfCmd = 0;
                        // RF_TestCRC sets RF_Status to 0 or 0x84. A bad CRC falls through to the
                        // retry check, just like a timeout.
                        if (RF_TestCRC())
                        {
                            break;
                        }
                    }
                }
                // Rept starts at 1, so the first failure sees 1 and goes round again, and the
                // second sees 0 and stops: two attempts in all.
                if (Rept-- == 0)
                {
                    break;
                }
            }
            // The answer header must echo the request: byte 0 must be 0, byte 1 the frame number
            // and byte 2 the command code. Byte 3 is then taken as the device's status.
            if (RF_Status == 0)
            {
                if (AnswerKadr[0] != 0)
                {
                    RF_Status = 0x81;
                }
                else if (AnswerKadr[1] != RF_KadrNB)
                {
                    RF_Status = 0x82;
                }
                else if (AnswerKadr[2] != RF_CmdCod)
                {
                    RF_Status = 0x83;
                }
                else
                {
                    RF_Status = AnswerKadr[3];
                }
            }
            // The frame number wraps from 255 to 0 and then skips 0, so after a wrap it runs
            // 1..255. The new value is written back to NUD_KadrNum for the next request.
            RF_KadrNB++;
            if (RF_KadrNB == 0)
            {
                RF_KadrNB += 1;
            }
            NUD_KadrNum.Value = RF_KadrNB;
        }

        // Content Kadr Out

        private void InitKaB()
        {
            // Every frame starts at index 0 of OutKadrBuf, because SpOutBufCount is the only write
            // position. 0xAA comes first when Prp.MI_BitSync_FL is set.
            SpOutBufCount = 0;
            if (Prp.MI_BitSync_FL)
            {
                OutKadrBuf[SpOutBufCount] = 0xAA;
                SpOutBufCount++;
            }
        }

        /// <summary>
        /// Appends one raw byte with no stuffing and no CRC. It is used for the 0xFD and 0xFE
        /// markers, which must stay literal.
        /// </summary>
        private void AddKaB(byte b)
        {
            OutKadrBuf[SpOutBufCount] = b;
            SpOutBufCount++;
        }

        /// <summary>
        /// Appends a body byte. It is hashed in its original form while the CRC runs, then stuffed
        /// so that 0xFD, 0xFE and 0xFF never appear bare inside the body. Each becomes 0xFF
        /// followed by its complement: 0xFD gives FF 02, 0xFE gives FF 01 and 0xFF gives FF 00.
        /// </summary>
        private void AddKaBB(byte b)
        {
            if (FL_CalcCRC)
            {
                RF_NextCRC(b);
            }
            switch (b)
            {
                case 0xFD:
                case 0xFE:
                case 0xFF:
                    AddKaB(0xFF);
                    b = (byte)~b;
                    break;
                default:
                    break;
            }
            AddKaB(b);
        }
        // Content Kadr In
        private void RF_StartCRC()
        {
            // CRC16 starts at 0xFFFF, and FL_CalcCRC lets AddKaBB feed bytes into it until
            // RF_StopCRC.
            CRC16 = 0xFFFF;
            FL_CalcCRC = true;
        }

        /// <summary>
        /// Folds one byte into CRC16 least significant bit first, using 0x8408, the bit-reversed
        /// form of the polynomial 0x1021. The input is XORed into the low byte of the running CRC
        /// and shifted eight times, and the result is XORed with the old high byte moved down.
        /// </summary>
        private void RF_NextCRC(byte X)
        {
            ushort Y = (ushort)((CRC16 ^ X) & 0xFF);
            byte i = 8;
            do
            {
                if ((Y & 0x0001) != 0)
                {
                    Y >>= 1;
                    Y ^= 0x8408; //        x -> 0x1021 - 0x8408
                }
                else
                {
                    Y >>= 1;
                }
                i--;
            } while (i > 0);
            CRC16 = (ushort)(Y ^ (CRC16 >> 8));
        }

        private void RF_StopCRC()
        {
            // The final complement finishes the CRC (start 0xFFFF, reflected 0x1021, final XOR
            // 0xFFFF). Clearing the flag stops AddKaBB from hashing further bytes.
            CRC16 ^= 0xFFFF;
            FL_CalcCRC = false;
        }

        /// <summary>
        /// Checks a received frame. The CRC is computed over the first AnswLen - 2 bytes of
        /// AnswerKadr and compared with the last two bytes, low byte first. For AnswLen 6, bytes
        /// 0..3 are hashed and bytes 4 and 5 hold the CRC. RF_Status becomes 0x84 on a mismatch or
        /// 0 on success, and CRC16 is left changed.
        /// </summary>
        private bool RF_TestCRC()
        {
            int i = 0;
            RF_StartCRC();
            for (i = 0; i < (AnswLen - 2); i++)
            {
                RF_NextCRC(AnswerKadr[i]);
            }
            RF_StopCRC();
            // After the loop, i equals AnswLen - 2, the index of the received low CRC byte.
            if (AnswerKadr[i] != (CRC16 & 0xFF))
            {
                RF_Status = 0x84;
                return false;
            }
            CRC16 >>= 8;
            i++;
            if (AnswerKadr[i] != (CRC16 & 0xFF))
            {
                RF_Status = 0x84;
                return false;
            }
            RF_Status = 0;
            return true;
        }

        /// <summary>
        /// Returns the hex of data[i] up to but not including data[count]. count is an end index,
        /// not a length, so BufToHEX(b, 2, 4) gives b[2] and b[3] as four hex digits.
        /// </summary>
        private string BufToHEX(byte[] data, int i, int count)
        {
            string hex = "";
            for (; i < count; i++)
            {
                hex += data[i].ToString("X2");
            }
            return hex;
        }

        /// <summary>
        /// Logs Sh, a space and the bytes from i up to count in hex on one line.
        /// </summary>
        private void DumpBufShort(string Sh, byte[] data, int i, int count)
        {
            Sh += " " + BufToHEX(data, i, count);
            FrmAlert.DPC(Sh);
        }

        /// <summary>
        /// Logs a hex dump of data from i up to count, 16 bytes per line. Each line has a 4-digit
        /// hex offset, the bytes with an extra gap after the eighth, then a "⁞ " column of
        /// characters with bytes below 0x20 shown as dots. Nothing is logged when Prp.AL_ShowLevel
        /// is above 1. Lines break at absolute offsets that are multiples of 16, so a start of 0x0A
        /// gives a first line of six bytes.
        /// </summary>
        private void DumpBuf(string Sh, byte[] data, int i, int count)
        {
            StringBuilder sDisp = new StringBuilder();
            StringBuilder sExp = new StringBuilder();
            if (Prp.AL_ShowLevel > 1) { return; }
            try
            {
                FrmAlert.DPC_E(Sh);
                sDisp.Remove(0, sDisp.Length);
                sDisp.Append(i.ToString("X4") + ": ");
                sExp.Remove(0, sExp.Length);
                sExp.Append("⁞ ");
                while (i < count)
                {
                    sDisp.Append(data[i].ToString("X2") + " ");
                    if (data[i] < 0x20)
                    {
                        sExp.Append(".");
                    }
                    else
                    {
                        // Decodes one byte at a time through oEncDump, so bytes are never joined
                        // into one character.
                        sExp.Append(oEncDump.GetChars(data, i, 1));
                    }
                    i++;
                    if (i % 16 == 0)
                    {
                        FrmAlert.DPC(sDisp.ToString() + ConvKOI7(sExp.ToString()));
                        sExp.Remove(0, sExp.Length);
                        sExp.Append("⁞ ");
                        sDisp.Remove(0, sDisp.Length);
                        sDisp.Append(i.ToString("X4") + ": ");
                    }
                    else if (i % 8 == 0)
                    {
                        sDisp.Append(" ");
                    }
                }
                // A length above 2 means the last line has characters beyond the "⁞ " prefix. The
                // line is padded to 55 columns, the width of a full line (6 for the offset, 48 for
                // 16 bytes, 1 for the middle gap), so the character column lines up.
                if (sExp.Length > 2)
                {
                    sDisp.Append(' ', 55 - sDisp.Length);
                    FrmAlert.DPC(sDisp.ToString() + ConvKOI7(sExp.ToString()));
                }
            }
            catch (Exception e)
            {
                FrmAlert.DPC_E("DumpBuf Exception " + e.Message);
            }
        }

        //---------------------
        // To KOI-7 national
        //---------------------
        private string ConvKOI7(string ss)
        {
            // Replaces each character whose code is 0x60 + j with the j-th letter of sKOI7, for j
            // from 0 to 30. That swaps codes 0x60..0x7E, lowercase Latin letters included, and
            // leaves other characters unchanged.
            StringBuilder s = new StringBuilder(ss);
            string sKOI7 = "ЮАБЦДЕФГХИЙКЛМНОПЯРСТУЖВЬЫЗШЭЩЧ";
            char[] cKOI7 = new char[sKOI7.Length];
            sKOI7.CopyTo(0, cKOI7, 0, sKOI7.Length);
            for (int j = 0; j < sKOI7.Length; j++)
            {
                s.Replace((char)(0x60 + j), cKOI7[j]);
            }
            return s.ToString();
        }

        /// <summary>
        /// Loads the parameter page for the current selection: SelectedItem chooses the group, and
        /// the index of tabControl2 or tabControl3 chooses the page. Item 2 does nothing, and any
        /// other unknown item or tab hides tabControl1.
        /// </summary>
        private void LoadPAR()
        {
            switch (SelectedItem)
            {
                case 0:					// Штриховой код документа Тандем
                    switch (tabControl2.SelectedIndex)
                    {
                        case 0:
                            LoadPAR_BlankTrb();
                            break;
                        case 1:
                            LoadPAR_PozRFID();
                            break;
                        case 2:
                            LoadPAR_BlankKor();
                            break;
                        default:
                            tabControl1.Visible = false;
                            break;
                    }
                    break;
                case 1:					// Штриховой код документа Автомат
                    switch (tabControl3.SelectedIndex)
                    {
                        case 0:
                            LoadPAR_BarKor();
                            break;
                        case 1:
                            LoadPAR_BarTrb();
                            break;
                        default:
                            tabControl1.Visible = false;
                            break;
                    }
                    break;
                case 3:
                    LoadPar_SerialPort();
                    break;
                case 2:
                    break;
                default:
                    tabControl1.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Applies the line states only while the Open menu item is checked. RTS is set only when
        /// RTS_EnableFL allows it, DTR always, and the display then shows the port as open or
        /// closed.
        /// </summary>
        private void SetControl_SerialPort()
        {
            if (OpenToolStripMenuItem.Checked)
            {
                if (RTS_EnableFL) serialPort1.RtsEnable = ComRTS_FL;
                serialPort1.DtrEnable = ComDTR_FL;          // Настройку портов RTS и DTR
                DisplSerialPort_Open();
            }
            else
            {
                DisplSerialPort_Close();
            }
        }

        /// <summary>
        /// Skipped when AutoClosingFLG is set. Otherwise fs_Run is closed first, which releases the
        /// single-instance lock taken in TestRunOK. Then settings and users are saved and the alert
        /// window is closed.
        /// </summary>
        private void Form1_FormClosingSave(object sender, FormClosingEventArgs e)
        {
            if (!AutoClosingFLG)
            {
                fs_Run.Close();                                 // закрываем файл защиты от множественного запуска
                Frm_Alert.WindowsShutDownFLG = true;            // выход из монитора без запроса о закрытии 
                Prp.SavePar();
                SaveAllUsers_Setting();
                FrmAlert.Close();
            }
        }

        /// <summary>
        /// Returns true when ExDir exists and its RunEN file could be opened and locked. The open
        /// stream stays in fs_Run until the form closes, and the command-file watcher is pointed at
        /// ExDir. A missing folder shows an error and returns false.
        /// </summary>
        private bool TestRunOK()
        {
            try
            {
                if (Directory.Exists(ExDir))
                {
                    // RunEN is created holding "0" the first time. Its content is never read here;
                    // only the lock matters.
                    if (!File.Exists(Path.Combine(ExDir, "RunEN")))
                    {
                        File.WriteAllText(Path.Combine(ExDir, "RunEN"), "0");
                    }
                    // FileShare.None and the lock hold this file for as long as the program runs
                    // (Mono enforces only the lock between processes). A second copy fails to
                    // open or lock it and lands in the catch below, which reports that the
                    // program is already running.
                    fs_Run
                        = new FileStream(Path.Combine(ExDir, "RunEN"),
                        FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                    fs_Run.Lock(0, 1);
                    FileSystemWatcher1.Path = ExDir;
                    return true;
                }
                else
                {

                    string mes = "Прекрашена работа программы <S_Print>\n Папка " + ExDir + " не найдена";
                    string cap = "<S_Print>";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBoxIcon icon = MessageBoxIcon.Error;

                    // Displays the MessageBox.
                    MessageBox.Show(mes, cap, buttons, icon);
                    return false;
                }
            }
            catch (Exception)
            {
                // Any exception in the try lands here and shows the already-running message, not
                // only a lock conflict.
                MessageBox.Show("Программа S_Print уже запущена", "Сообщение",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void PortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.Visible = false;
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadPAR();                                  // загрузка конфигурации порта
        }

        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadPAR();                                  // Загрузка конфигурации аппарата
        }

        private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadPAR();                                  // Загрузка конфигурации аппарата
        }

        /// <summary>
        /// Runs on the BackgroundWorker's thread, not the UI thread.
        /// </summary>
        private void BGW_DispStatus_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            DispPrStatus();
        }

        //--------------------------
        //          CMD FILE
        //--------------------------

        private void DeleteFile(string fiPath )
        {
            // Deletes the file only if it exists. A failure is logged and swallowed, so the caller
            // goes on.
            try
            {
                if (File.Exists(fiPath))
                {
                    File.Delete(fiPath);
                    FrmAlert.DPC_I("File " + fiPath + " deleted");
                }
            }
            catch (Exception ex)
            {
                FrmAlert.DPC_E("DeleteFile Exception - " + ex.Message);
                FrmAlert.DPC_E("File " + fiPath + " delete ERROR");
            }
        }

        private void DeleteAnswerFile()
        {
            DeleteFile(STATUS_FileName);                        // Удаление предыдущего файла ответа
            // The ".777" file shares the status file's path up to its last dot, so "Status.txt"
            // gives "Status.777". STATUS_FileName must contain a dot, or pp is -1 and Substring
            // throws.
            int pp = STATUS_FileName.LastIndexOf(".");
            string s = STATUS_FileName.Substring(0, pp) + ".777";
            DeleteFile(s);
        }

        /// <summary>
        /// Logs each *.cmd file left in ExDir with its content in hex and deletes it, so those
        /// commands are dropped without being run. An exception ends the scan and is logged.
        /// </summary>
        private void ControlSkippedCommands()
        {
            try
            {
                string[] filesAddr = Directory.GetFiles(ExDir, "*.cmd");
                byte[] data;
                foreach (string namef in filesAddr)
                {
                    data = File.ReadAllBytes(namef);
                    FrmAlert.DPC_E("Skipped File " + namef + "(" + BufToHEX(data, 0, data.Length)  +")");
                    DeleteFile(namef);
                }
            }
            catch (Exception e)
            {
                FrmAlert.DPC_E("Exception - " + e.Message);
            }
        }

        /// <summary>
        /// Reads the command file, retrying up to 20 times, because the writer may still hold it or
        /// may not have written it yet. An exception or an empty file waits 100 ms before the next
        /// try. The file is deleted once its content is read.
        /// </summary>
        private bool OpenCmdFile()
        {
            bool OK = false;
            int rept = 0;
            label_Answer.Text = EXEC_FileName + " - ";
            // At most 20 tries with 100 ms pauses, about two seconds before giving up.
            for (int i = 0; i < 20; i++)
            {
                try
                {
                    CmdBuf = File.ReadAllBytes(EXEC_FileName);
                    // An empty file is left in place and sets the 0F A2 02 error answer, which
                    // remains if no later try succeeds.
                    if (CmdBuf.Length == 0)
                    {
                        SetAwB(0x0F);
                        AddAwB(0xA2);
                        AddAwB(02);
                        AnswerTxt = "ERROR - Ошибка размера файла запроса";
                        rept++;
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    else
                    {
                        FrmAlert.DPC(EXEC_FileName + " <" + BufToHEX(CmdBuf, 0, CmdBuf.Length) + ">");
                        // The file is deleted right after reading, before it is executed. If the
                        // delete throws, the catch counts a failure and the whole read is tried
                        // again.
                        File.Delete(EXEC_FileName);
                        OK = true;
                    }
                }
                catch (Exception e)
                {
                    FrmAlert.DPC_E("Exception " + e.Message);
                    rept++;
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                if (OK)
                {
                    break;
                }
            }
            if (!OK)
            {
                // rept counts failed tries, so 0 means the first read succeeded.
                FrmAlert.DPC_E("Error Rept Counter - " + rept);
                return false;
            }
            else
            {
                FrmAlert.DPC_I("OK Rept Counter - " + rept);
                return true;
            }
        }

        //---------------
        // Task execute
        //---------------

        private void FileSystemWatcher1_Changed(object sender, System.IO.FileSystemEventArgs e)
        {
            // Each watcher handler stores the path, turns events off and runs the command.
            // NewInstr turns events back on, so the deletes and writes made while it runs raise no
            // events and start no further command.
            EXEC_FileName = e.FullPath;
            FileSystemWatcher1.EnableRaisingEvents = false;
            NewInstr("Changed - ");
        }

        private void FileSystemWatcher1_Created(object sender, System.IO.FileSystemEventArgs e)
        {
            EXEC_FileName = e.FullPath;
            FileSystemWatcher1.EnableRaisingEvents = false;
            NewInstr("Created - ");
        }

        private void FileSystemWatcher1_Renamed(object sender, System.IO.RenamedEventArgs e)
        {
            EXEC_FileName = e.FullPath;
            FileSystemWatcher1.EnableRaisingEvents = false;
            NewInstr("Renamed - ");
        }

        private void NewInstr(string t_str1)
        {
            // Removes the previous status files before executing, so no old answer is visible
            // while the command runs. ExecCmd is timed between StartT and StopT.
            FrmAlert.DPC_I(t_str1 + EXEC_FileName);
            DeleteAnswerFile();
            FrmAlert.StartT();
            ExecCmd();
            FrmAlert.StopT();
            // An aborted command writes no answer files. Events are re-enabled, and the
            // leftover-file check below is skipped.
            if (AbortFlg)
            {
                AbortFlg = false;
                FrmAlert.DPC_E("ABORT");
                FileSystemWatcher1.EnableRaisingEvents = true;
                return;
            }
            // AwB is published as uppercase hex, so the bytes 0F B1 01 become "0FB101".
            string Ans = BufToHEX(AwB, 0, AwB_Length);
            // The hex answer is written under ANSWER_FileName first and renamed to STATUS_FileName
            // only at the end. That way the status file appears only once its content is complete.
            // DeleteAnswerFile removed any old copy, since File.Move fails if the target exists.
            // A failed write (e.g. Answer.txt held by the reading program) is logged, so events
            // still resume below.
            try
            {
                File.WriteAllText(ANSWER_FileName, Ans);            // Выдача ответа в конце задачи
                File.WriteAllText(Path.Combine(ExDir, "Answer.txt"), AnswerTxt);       // Выдачы ответа в текстовом виде
            }
            catch (Exception e)
            {
                FrmAlert.DPC_E("Answer write Exception - " + e.Message);
            }
            FrmAlert.DPC_I("Answer <" + Ans + ">");
            FrmAlert.DPC(AnswerTxt);
            // Leftover command files are cleared before events resume and before the status file
            // appears, so none of them runs later, and a file dropped as soon as the answer is seen
            // is caught.
            ControlSkippedCommands();
            FileSystemWatcher1.EnableRaisingEvents = true;
            File.Move(ANSWER_FileName, STATUS_FileName);
        }

        //--------------------------
        //    Работа с формой
        //--------------------------

        private void button_ReadZona_Click(object sender, EventArgs e)
        {
            // Reads a zone ReptNum times into ZonaBuf, which is cleared first. The first failure
            // builds the 0F B2 00 answer and stops. With a repeat count of 0 nothing is read and
            // the success text is still shown. The dump runs up to Z_Point as VtRf_ReadZnew leaves
            // it.
            label_Answer.Text = "ReadZona  ";
            OpenSP_RfMode();
            FrmAlert.StartT();
            VtRf_SelectKey(Cmbx_ZonaKey.SelectedIndex);
            int ReptNum = (int)NUD_ReptCnt.Value;
            Array.Clear(ZonaBuf, 0, ZonaBuf.Length);
            for (int i = 0; i < ReptNum; i++)
            {
                // Each repeat reads the same zone again. The first failure stops the loop.
                VtRf_ReadZnew((int)NUD_First.Value, (int)NUD_Last.Value);
                if (RF_Status != 0)
                {
                    FrmAlert.DPC_E("Ошибка считывания зоны - " + AnswerTxt);
                    SetAwB(0x0F);
                    AddAwB(0xB2);
                    AddAwB(0);
                    AnswerTxt = "ERROR - Ошибка считывания зоны";
                    label_Answer.Text += AnswerTxt;
                    FrmAlert.StopT();
                    return;
                }
            }
            FrmAlert.StopT();
            AnswerTxt = "Зона считана";
            DumpBuf("ZONA", ZonaBuf, 0, Z_Point);
            label_Answer.Text += AnswerTxt;
        }

        private void button_ReadSectors_Click(object sender, EventArgs e)
        {
            int First = (int)NUD_First.Value;
            int Last = (int)NUD_Last.Value;
            int ReptNum = (int)NUD_ReptCnt.Value;
            label_Answer.Text = "ReadSectors  ";
            OpenSP_RfMode();
            FrmAlert.StartT();
            VtRf_SelectKey(Cmbx_ZonaKey.SelectedIndex);
            Array.Clear(ZonaBuf, 0, ZonaBuf.Length);
            for (int i = 0; i < ReptNum; i++)
            {
                // Z_Point restarts on each repeat, so every repeat lays out the sectors from
                // offset 0 again: sector First at 0, the next at SectorBuf.Length, and so on.
                // ZonaBuf must hold (Last - First + 1) sector buffers.
                Z_Point = 0;
                // The loop counter is the shared Sector field, not a local, so it stays visible to
                // the methods called inside and holds Last + 1 afterwards.
                for (Sector = First; Sector <= Last; Sector++)
                {
                    VtRf_ReadSector();
                    if (RF_Status != 0)
                    {
                        FrmAlert.StopT();
                        label_Answer.Text += AnswerTxt;
                        // The dump always shows the first 1024 bytes, whatever range was read,
                        // including the sectors read before an error.
                        DumpBuf("ZONA", ZonaBuf, 0, 1024);
                        return;
                    }
                    Buffer.BlockCopy(SectorBuf, 0, ZonaBuf, Z_Point, SectorBuf.Length);
                    Z_Point += SectorBuf.Length;
                }
            }
            FrmAlert.StopT();
            label_Answer.Text += "Сектор считан OK";
            DumpBuf("ZONA", ZonaBuf, 0, 1024);
        }

        private void Cmbx_ZonaKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            VtRf_SelectKey(Cmbx_ZonaKey.SelectedIndex);
        }
        private void b_WriteSectors_Click(object sender, EventArgs e)
        {
            int First = (int)NUD_First.Value;
            int Last = (int)NUD_Last.Value;
            int ReptNum = (int)NUD_ReptCnt.Value;
            OpenSP_RfMode();
            label_Answer.Text = "WriteSectors  ";
            FrmAlert.StartT();
            VtRf_SelectKey(Cmbx_ZonaKey.SelectedIndex);
            for (int i = 0; i < ReptNum; i++)
            {
                Z_Point = 0;
                for (Sector = First; Sector <= Last; Sector++)
                {
                    // Takes the next SectorBuf.Length bytes of ZonaBuf for this sector, the same
                    // layout the sector read produces. A read followed by a write over the same
                    // range therefore puts the data back where it came from.
                    Buffer.BlockCopy(ZonaBuf, Z_Point, SectorBuf, 0, SectorBuf.Length);
                    VtRf_WriteSectorTT();
                    if (RF_Status != 0)
                    {
                        FrmAlert.DPC_E("Error " + AnswerTxt);
                        FrmAlert.StopT();
                        label_Answer.Text += AnswerTxt;
                        return;
                    }
                    Z_Point += SectorBuf.Length;
                }
            }
            FrmAlert.StopT();
            FrmAlert.DPC_I("Запись секторов OK");
            label_Answer.Text += "Запись секторов OK";
        }

        /// <summary>
        /// Writes the zone ReptNum times from the same data with VtRf_WriteZnew. The first failure
        /// stops with an error log, and no label text is set here.
        /// </summary>
        private void b_WriteZona_Click(object sender, EventArgs e)
        {
            int First = (int)NUD_First.Value;
            int Last = (int)NUD_Last.Value;
            int ReptNum = (int)NUD_ReptCnt.Value;
            OpenSP_RfMode();
            FrmAlert.StartT();
            VtRf_SelectKey(Cmbx_ZonaKey.SelectedIndex);
            for (int i = 0; i < ReptNum; i++)
            {
                VtRf_WriteZnew(First, Last);
                if (RF_Status != 0)
                {
                    FrmAlert.StopT();
                    FrmAlert.DPC_E("Запись зоны ERROR");
                    return;
                }
            }
            FrmAlert.StopT();
            FrmAlert.DPC_I("Запись зоны OK");
        }

        private void b_Fill_Click(object sender, EventArgs e)
        {
            byte[] zz = new byte[16];
            string zzs = "";
            // Fills ZonaBuf with one label per block, "Sector j Block i" with one hex digit each,
            // for 16 sectors of 4 blocks. Each label is 16 characters, so with a one-byte encoding
            // it fills one 16-byte block, and the 64 labels fill 1024 bytes from offset 0. Z_Point
            // ends at their total length.
            Z_Point = 0;
            for (int j = 0; j < 16; j++)
            {
                for (int i = 0; i < 4; i++)
                {
                    zzs = "Sector " + j.ToString("X1");
                    zzs += " Block " + i.ToString("X1");
                    zz = oEnc1251.GetBytes(zzs);
                    Buffer.BlockCopy(zz, 0, ZonaBuf, Z_Point, zz.Length);
                    Z_Point += zz.Length;
                }
            }
            DumpBuf("ZONA", ZonaBuf, 0, ZonaBuf.Length);
        }

        private void B_PR_PrintSTR_Click(object sender, EventArgs e)
        {
            // The button is disabled during the print call so it cannot be clicked again until the
            // call returns.
            B_PR_PrintSTR.Enabled = false;
            label_Answer.Text = "PR_PrintSTR     ";
            PR_PrintString(textBox_PrStr.Text);
            label_Answer.Text += AnswerTxt;
            B_PR_PrintSTR.Enabled = true;
        }

        private void B_PR_ReadApoz_Click(object sender, EventArgs e)
        {
            B_PR_ReadBAR.Enabled = false;
            label_Answer.Text = "PR_ReadBAR       ";
            PR_BARread();
            // The whole answer is logged in hex before its text is appended to the label.
            FrmAlert.DPC("Answer - " + BufToHEX(AwB, 0, AwB_Length));
            label_Answer.Text += AnswerTxt;
            B_PR_ReadBAR.Enabled = true;
        }

        private void B_ReadBarT_Click(object sender, EventArgs e)
        {
            // Reads a document barcode. A blank is loaded first unless PR_RqStat leaves AD_Answer
            // at 0x30. PR_LoadD takes Par[0], set to "15" when empty, and a nonzero AwB[0] means
            // failure. The controls stay disabled for the whole operation and are re-enabled on
            // every exit path.
            string barS = "";
            B_ReadBarT.Enabled = false;
            B_FindBarT.Enabled = false;
            panel_TrbCtrl.Enabled = false;
            FrmAlert.DPC_I("Чтение штрихового кода ТРЕБОВАНИЯ");
            label_Answer.Text = "Загрузка бланка документа";
            PR_RqStat();
            if (AD_Answer != 0x30)
            {
                Prp.HeadFrm = "Загрузка бланка документа";
                Prp.TextFrm = "Вставьте в принтер бланк";
                if (Par[0] == "") Par[0] = "15";
                PR_LoadD();
                if (AwB[0] != 0)
                {
                    FrmAlert.DPC_I("Ошибка при загрузке бланка документа");
                    label_Answer.Text = "Ошибка при загрузке бланка документа";
                    B_ReadBarT.Enabled = true;
                    B_FindBarT.Enabled = true;
                    panel_TrbCtrl.Enabled = true;
                    return;
                }
                else
                {
                    FrmAlert.DPC_I("Загрузка бланка документа OK");
                    label_Answer.Text = "Бланк документа заеружен";
                }
            }
            FrmAlert.DPC_I("Загрузка бланка документа OK");
            label_Answer.Text = "Бланк документа заеружен";
            // The read itself differs from B_ReadBarK_Click only in Par[0]: "\x82" here and "\x81"
            // there, passed to the same PR_ReadBAR.
            Par[0] = "\x82";
            PR_ReadBAR();
            if (AwB[0] != 0)
            { label_Answer.Text = "Ошибка считывания штрих кода на требовании"; }
            else
            {
                // On success AwB[0] is 0 and the barcode text follows it, so bytes 1..AwB_Length -
                // 1 are decoded.
                barS = oEnc1251.GetString(AwB, 1, AwB_Length - 1);
                FrmAlert.DPC_I("Чтение штрих кода ТРЕБОВАНИЯ OK");
                label_Answer.Text = "Считан штрих код на требовании - " + barS;
            }
            B_ReadBarT.Enabled = true;
            B_FindBarT.Enabled = true;
            panel_TrbCtrl.Enabled = true;
        }

        private void B_ReadBarK_Click(object sender, EventArgs e)
        {
            // Same flow as B_ReadBarT_Click with the other set of controls, with Par[0] set to
            // "\x81" for the read.
            string barS = "";
            B_ReadBarK.Enabled = false;
            B_FindBarK.Enabled = false;
            panel_KorCtrl.Enabled = false;
            FrmAlert.DPC_I("Чтение штрихового кода КОРЕШКА");
            label_Answer.Text = "Загрузка бланка документа";
            PR_RqStat();
            if (AD_Answer != 0x30)
            {
                Prp.HeadFrm = "Загрузка бланка документа";
                Prp.TextFrm = "Вставьте в принтер бланк";
                if (Par[0] == "") Par[0] = "15";
                PR_LoadD();
                if (AwB[0] != 0)
                {
                    FrmAlert.DPC_I("Ошибка при загрузке бланка документа");
                    label_Answer.Text = "Ошибка при загрузке бланка документа";
                    B_ReadBarK.Enabled = true;
                    B_FindBarK.Enabled = true;
                    panel_KorCtrl.Enabled = true;
                    return;
                }
                else
                {
                    FrmAlert.DPC_I("Загрузка бланка документа OK");
                    label_Answer.Text = "Бланк документа заеружен";
                }
            }
            Par[0] = "\x81";
            PR_ReadBAR();
            if (AwB[0] != 0)
            { label_Answer.Text = "Ошибка считывания штрих кода на корешке"; }
            else
            {
                barS = oEnc1251.GetString(AwB, 1, AwB_Length - 1);
                FrmAlert.DPC_I("Чтение штрих кода КОРЕШКА OK");
                label_Answer.Text = "Считан штрих код на корешке - " + barS;
            }
            B_ReadBarK.Enabled = true;
            B_FindBarK.Enabled = true;
            panel_KorCtrl.Enabled = true;
        }

        private void b_FindRFIDtr_Click(object sender, EventArgs e)
        {
            b_FindRFIDtr.Enabled = false;
            label_Answer.Text = "RF_Find     ";
            // The argument reaches RF_Find through the shared Par array, not as a parameter.
            Par[0] = "2";
            RF_Find();
            textBox_ZonaExpr.Clear();
            label_Answer.Text += AnswerTxt;
            b_FindRFIDtr.Enabled = true;
        }

        private void b_ReadRFIDtr_Click(object sender, EventArgs e)
        {
            b_ReadRFIDtr.Enabled = false;
            textBox_ZonaExpr.Clear();
            label_Answer.Text = "RF_ReadZ     ";
            Par[0] = "E";
            RF_ReadZ();
            label_Answer.Text += AnswerTxt;
            b_ReadRFIDtr.Enabled = true;
            // Shows the zone just read, from offset 0 to Z_Point, in the mode chosen in the view
            // menu.
            VievZonaTr(ZonaBuf, 0, Z_Point);
        }

        /// <summary>
        /// Shows data from i up to count in textBox_ZonaExpr. Text mode gives one run of characters
        /// with bytes below 0x20 as dots. Otherwise it uses the DumpBuf layout, but with decimal
        /// offsets (offset 16 shows as "0016") and newline-separated lines. Both paths pass the
        /// characters through ConvKOI7.
        /// </summary>
        private void VievZonaTr(byte[] data, int i, int count)
        {
            textBox_ZonaExpr.Clear();
            StringBuilder sDisp = new StringBuilder();
            StringBuilder sExp = new StringBuilder();
            if (textToolStripMenuItem.Checked)
            {
                sExp.Remove(0, sExp.Length);
                while (i < count)
                {
                    if (data[i] < 0x20)
                    {
                        sExp.Append(".");
                    }
                    else
                    {
                        sExp.Append(oEncDump.GetChars(data, i, 1));
                    }
                    i++;
                }
                textBox_ZonaExpr.AppendText(ConvKOI7(sExp.ToString()));
                return;
            }
            try
            {
                sDisp.Remove(0, sDisp.Length);
                sDisp.Append(i.ToString("D4") + ": ");
                sExp.Remove(0, sExp.Length);
                sExp.Append("⁞ ");
                while (i < count)
                {
                    sDisp.Append(data[i].ToString("X2") + " ");
                    if (data[i] < 0x20)
                    {
                        sExp.Append(".");
                    }
                    else
                    {
                        sExp.Append(oEncDump.GetChars(data, i, 1));
                    }
                    i++;
                    if (i % 16 == 0)
                    {
                        textBox_ZonaExpr.AppendText(sDisp.ToString() + ConvKOI7(sExp.ToString()));
                        textBox_ZonaExpr.AppendText("\n");
                        sExp.Remove(0, sExp.Length);
                        sExp.Append("⁞ ");
                        sDisp.Remove(0, sDisp.Length);
                        sDisp.Append(i.ToString("D4") + ": ");
                    }
                    else if (i % 8 == 0)
                    {
                        sDisp.Append(" ");
                    }
                }
                if (sExp.Length > 2)
                {
                    // Uses the same 55-column padding as DumpBuf, since the "D4" offsets also take
                    // four digits.
                    sDisp.Append(' ', 55 - sDisp.Length);
                    textBox_ZonaExpr.AppendText(sDisp.ToString() + ConvKOI7(sExp.ToString()));
                }
            }
            catch (Exception e)
            {
                FrmAlert.DPC_E("VievZonaKod Exception " + e.Message);
            }
        }

        private void testModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string mes = "Переход в режим \n";
            mes += "установок и тестирования \n";
            mes += " ПРОДОЛЖИТЬ?";
            string cap = "ВНИМАНИЕ";
            MessageBoxIcon icon = MessageBoxIcon.Question;
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            // Service mode starts only after Yes is chosen in this confirmation.
            DialogResult result = MessageBox.Show(mes, cap, buttons, icon);
            if (result == DialogResult.Yes)
            {
                ServiceModeON();
            }
        }

        private void workModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ServiceModeOFF();
        }

        private void ServiceModeON()
        {
                    // Shows the RF and command menus, marks the status label, sets the title and
                    // blink code 3, and calls PR_Clear. R_ProtectAccess switches to
                    // R_TransportAccess until ServiceModeOFF.
                    rFIDToolStripMenuItem.Visible = true;
                    execInstrToolStripMenuItem.Visible = true;
                    label_PrStatus.BackColor = Color.LightSalmon;
                    Text = FormHeadText + TestModeText;
                    MinimizeBox = false;
                    workModeToolStripMenuItem.Enabled = true;
                    testModeToolStripMenuItem.Enabled = false;
                    FrmAlert.DPC_E("Переход в сервисный режим");
                    ServiceMode_FLG = true;
                    TO_Blinc = 3; // 3 - Сервимс режим
                    tabControl1.Visible = false;
                    PR_Clear();
                    label_Answer.Text = "Установлен сервисный режим";
                    R_ProtectAccess = R_TransportAccess;
        }
        
        private void ServiceModeOFF()
        {
                // Reverses ServiceModeON. R_ProtectAccess is restored by parsing the hex string
                // Prp.MI_ProtectAccess into bytes, so "0A1B" gives 0x0A and 0x1B.
                rFIDToolStripMenuItem.Visible = false;
                execInstrToolStripMenuItem.Visible = false;
                label_PrStatus.BackColor = Color.LightGreen;
                Text = FormHeadText + WorkModeText;
                MinimizeBox = true;
                workModeToolStripMenuItem.Enabled = false;
                testModeToolStripMenuItem.Enabled = true;
                FrmAlert.DPC_E("Выход из сервисного режима");
                ServiceMode_FLG = false;
                TO_Blinc = 0;       // 0 - Нет инкассации
                tabControl1.Visible = false;
                PR_Clear();
                label_Answer.Text = "Выход из сервисного режима";
                R_ProtectAccess = SoapHexBinary.Parse(Prp.MI_ProtectAccess).Value;
        }

        private void vievToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {

        }

        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
            FrmAlert.DPC_E("contextMenuStrip2_Opening");
        }

        private void vievToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VievZonaTr(ZonaBuf, 0, Z_Point);
        }

        private void textToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The two view items work as a pair: checking one unchecks the other. DoEvents lets
            // pending UI messages run before the view is rebuilt, and the view is rebuilt even
            // when the mode did not change.
            if (!textToolStripMenuItem.Checked)
            {
                textToolStripMenuItem.Checked = true;
                kodToolStripMenuItem.Checked = false;
                l_VievMode.Text = "Режим просмотра ТЕКСТ";
            }
            Application.DoEvents();
            VievZonaTr(ZonaBuf, 0, Z_Point);
        }

        private void kodToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!kodToolStripMenuItem.Checked)
            {
                kodToolStripMenuItem.Checked = true;
                textToolStripMenuItem.Checked = false;
                l_VievMode.Text = "Режим просмотра HEX";
            }
            Application.DoEvents();
            VievZonaTr(ZonaBuf, 0, Z_Point);
        }
    }
}
