/*
 * Moves printer, RFID and serial-port settings between the Prp settings object and the form's
 * controls, and drives a print adapter over serialPort1 with status, reset, sheet-load and print
 * commands. Positions are held in Prp as shorts in tenths. The controls show each one as a
 * positive magnitude, with its sign set by a combo box index: 0 is positive and any other index is
 * negative. Load methods fill the controls, Save methods write them back, and LoadDef methods put
 * in fixed defaults. The PR_ status, reset and load routines force Prp.SP_Mode to 1, reopen the
 * port, send one command through OutCommandToPrAd, then judge the reply byte AnswerKadr[1] and
 * leave a code in AwB (a nonzero AwB[0] makes callers stop) and a text in AnswerTxt. PR_DocPrint
 * joins them: for each sheet it calls PR_LoadD, fills the sheet from a text file until LisLen is
 * used up, sends it and resets the printer.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace TALTEVIO
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Converts the sheet-insert positions from the controls into Prp in tenths, truncated to
        /// short, so 12.34 becomes 123. The left and horizontal values take no sign; the top and
        /// vertical values take their sign from the paired combo box.
        /// </summary>
        private void SavePAR_BlankKor()
        {
            //--- Вставка бланка ---
            Prp.BLK_LeftPoz = (short)(NUD_BLK_LeftPoz.Value * 10);
            // Any combo index other than 0 stores the value negated, so a magnitude of 17.0 with
            // index 1 is saved as -170.
            if (CmBx_BLK_TopPoz.SelectedIndex != 0)
                Prp.BLK_TopPoz = (short)(-NUD_BLK_TopPoz.Value * 10);
            else
                Prp.BLK_TopPoz = (short)(+NUD_BLK_TopPoz.Value * 10);
            Prp.BLK_HorPozPrBK = (short)(NUD_BLK_HorPozPrBK.Value * 10);
            if (CmBx_BLK_VertPozPrBK.SelectedIndex != 0)
                Prp.BLK_VertPozPrBK = (short)(-NUD_BLK_VertPozPrBK.Value * 10);
            else
                Prp.BLK_VertPozPrBK = (short)(+NUD_BLK_VertPozPrBK.Value * 10);
        }
        /// <summary>
        /// Puts the default sheet-insert positions into the controls without touching Prp;
        /// SavePAR_BlankKor is what copies them into Prp.
        /// </summary>
        private void LoadDefPAR_BlankKor()
        {
            NUD_BLK_LeftPoz.Value = 120 / 10;
            // The integer division happens before conversion to decimal, so 170 / 10 gives 17 and
            // a remainder would be dropped; every default in this file divides evenly.
            decimal taa = 170 / 10;
            if (taa < 0) { NUD_BLK_TopPoz.Value = taa; CmBx_BLK_TopPoz.SelectedIndex = 1; }
            else { NUD_BLK_TopPoz.Value = taa; CmBx_BLK_TopPoz.SelectedIndex = 0; }
            // Here the cast to decimal comes first, so the division keeps its fraction: 115 / 10
            // gives 11.5 rather than 11.
            NUD_BLK_HorPozPrBK.Value = (decimal)115 / 10;
            taa = 820 / 10;
            if (taa < 0) { NUD_BLK_VertPozPrBK.Value = -taa; CmBx_BLK_VertPozPrBK.SelectedIndex = 1; }
            else { NUD_BLK_VertPozPrBK.Value = taa; CmBx_BLK_VertPozPrBK.SelectedIndex = 0; }
        }
        /// <summary>
        /// Shows the stored RFID search position: the short in tenths is divided by 10, its sign
        /// goes to the combo box and its magnitude to the numeric control; a stored -450 shows as
        /// index 1 and 45.0.
        /// </summary>
        private void LoadPAR_PozRFID()
        {
            decimal i = (decimal)Prp.BL_VertPozFindRF / 10;
            CmBx_BL_VertPozFindRF.SelectedIndex = 0;
            // The index starts at 0 and is incremented only for a negative value, so it ends at 0
            // or 1.
            if (i < 0)
            {
                i = -i;
                CmBx_BL_VertPozFindRF.SelectedIndex++;
            }
            NUD_BL_VertPozFindRF.Value = i;
            // White backgrounds and a disabled save button are the unchanged state these controls
            // return to after every load.
            NUD_BL_VertPozFindRF.BackColor = System.Drawing.Color.White;
            CmBx_BL_VertPozFindRF.BackColor = System.Drawing.Color.White;
            B_SaveRF.Enabled = false;
        }
        /// <summary>
        /// Reverse of LoadPAR_PozRFID: the magnitude is multiplied by 10 and negated when the combo
        /// index is nonzero, so 45.0 with index 1 stores -450.
        /// </summary>
        private void SavePAR_PozRFID()
        {
            if (CmBx_BL_VertPozFindRF.SelectedIndex != 0) Prp.BL_VertPozFindRF = (short)(-NUD_BL_VertPozFindRF.Value * 10);
            else Prp.BL_VertPozFindRF = (short)(NUD_BL_VertPozFindRF.Value * 10);
        }
        /// <summary>
        /// -450 / 10 is -45, so the default shows 45 with index 1, the negative sign.
        /// </summary>
        private void LoadDefPAR_BlankRF()
        {
            decimal taa = -450 / 10;
            if (taa < 0) { NUD_BL_VertPozFindRF.Value = -taa; CmBx_BL_VertPozFindRF.SelectedIndex = 1; }
            else { NUD_BL_VertPozFindRF.Value = taa; CmBx_BL_VertPozFindRF.SelectedIndex = 0; }
        }
        /// <summary>
        /// Mirrors four boolean settings from Prp onto pairs of radio buttons, so exactly one
        /// button in each pair is checked.
        /// </summary>
        private void LoadPAR_BL_LQS()
        {
            radioButton_LQ_ON.Checked = Prp.BL_LQ_TypeFLG;
            radioButton_DRAFT_ON.Checked = !Prp.BL_LQ_TypeFLG;
            radioButton_ShowDial.Checked = Prp.BL_ShowFLG;
            radioButton_HideDial.Checked = !Prp.BL_ShowFLG;
            radioButton_Dos866.Checked = Prp.BL_Dos866FLG;
            radioButton_Windows1251.Checked = !Prp.BL_Dos866FLG;
            radioButton_BitSyncON.Checked = Prp.MI_BitSync_FL;
            radioButton_BitSyncOFF.Checked = !Prp.MI_BitSync_FL;
            // The dump encoding is chosen from the DOS-866 flag, as on the save path below.
            if (Prp.BL_Dos866FLG) oEncDump = System.Text.Encoding.GetEncoding(866);
            else oEncDump = System.Text.Encoding.GetEncoding(1251);
            // Every radio label goes back to black and the save button is disabled, which marks
            // these options as equal to the stored flags.
            radioButton_ShowDial.ForeColor = System.Drawing.Color.Black;
            radioButton_DRAFT_ON.ForeColor = System.Drawing.Color.Black;
            radioButton_LQ_ON.ForeColor = System.Drawing.Color.Black;
            radioButton_HideDial.ForeColor = System.Drawing.Color.Black;
            radioButton_Dos866.ForeColor = System.Drawing.Color.Black;
            radioButton_Windows1251.ForeColor = System.Drawing.Color.Black;
            radioButton_BitSyncON.ForeColor = System.Drawing.Color.Black;
            radioButton_BitSyncOFF.ForeColor = System.Drawing.Color.Black;
            B_Save_LQS.Enabled = false;
        }
        /// <summary>
        /// Reads the four radio pairs back into Prp; only the first button of each pair is read, so
        /// the second one stands for false.
        /// </summary>
        private void SavePAR_BL_LQS()
        {
            Prp.BL_LQ_TypeFLG = radioButton_LQ_ON.Checked;
            Prp.BL_ShowFLG = radioButton_ShowDial.Checked;
            Prp.BL_Dos866FLG = radioButton_Dos866.Checked;
            Prp.MI_BitSync_FL = radioButton_BitSyncON.Checked;
            // The dump encoding is refreshed here too, so dumps follow the new choice without
            // another load.
            if (Prp.BL_Dos866FLG) oEncDump = System.Text.Encoding.GetEncoding(866);
            else oEncDump = System.Text.Encoding.GetEncoding(1251);
            // Unlike the position Save methods, this one also persists the settings itself through
            // Prp.SaveBL_Setting.
            Prp.SaveBL_Setting();
        }
        /// <summary>
        /// Shows the stored barcode read position: horizontal as tenths divided by 10, vertical
        /// split into magnitude and sign as in LoadPAR_PozRFID.
        /// </summary>
        private void LoadPAR_BarTrb()
        {
            NUD_BLT_HorPozRdBK.Value = (decimal)Prp.BLT_HorPozRdBK / 10;
            NUD_BLT_HorPozRdBK.BackColor = System.Drawing.Color.White;
            decimal i = (decimal)Prp.BLT_VertPozRdBK / 10;
            if (i < 0)
            {
                i = -i;
                CmBx_BLT_VertPozRdBK.SelectedIndex =  1;
            }
            else CmBx_BLT_VertPozRdBK.SelectedIndex = 0;
            NUD_BLT_VertPozRdBK.Value = i;
            NUD_BLT_VertPozRdBK.BackColor = System.Drawing.Color.White;
            CmBx_BLT_VertPozRdBK.BackColor = System.Drawing.Color.White;
            // The find-bar controls come from the same stored vertical value, shifted by +5 in
            // signed terms: -220 gives 22 with index 1 and then 17, and 790 would give 79 with
            // index 0 and then 84.
            i = (decimal)Prp.BLT_VertPozRdBK/10;
            if (i < 0)
            {
                i = -i;
                CmBx_tFndBarVertPoz.SelectedIndex = 1;
                NUD_tFndBarVertPoz.Value = i - 5;
            }
            else 
            {
                CmBx_tFndBarVertPoz.SelectedIndex = 0;
                NUD_tFndBarVertPoz.Value = i + 5;
            }
            CmBx_tFndBarVertPoz.BackColor = System.Drawing.Color.White;
            NUD_tFndBarVertPoz.BackColor = System.Drawing.Color.White;
            B_SaveRBK_Trb.Enabled = false;
        }
        /// <summary>
        /// Writes back only the horizontal and vertical read positions in tenths; the find-bar
        /// controls filled by LoadPAR_BarTrb are not read here.
        /// </summary>
        private void SavePAR_BarTrb()
        {
            Prp.BLT_HorPozRdBK = (short)(NUD_BLT_HorPozRdBK.Value * 10);
            if (CmBx_BLT_VertPozRdBK.SelectedIndex != 0) Prp.BLT_VertPozRdBK = (short)(-NUD_BLT_VertPozRdBK.Value * 10);
            else Prp.BLT_VertPozRdBK = (short)(NUD_BLT_VertPozRdBK.Value * 10);
        }
        /// <summary>
        /// Defaults: 850 / 10 gives 85 horizontal and -220 / 10 gives 22 with index 1. The find-bar
        /// step of LoadPAR_BarTrb then shows 17 with index 1.
        /// </summary>
        private void LoadDefPAR_BarTrb()
        {
            NUD_BLT_HorPozRdBK.Value = 850 / 10;
            decimal taa = -220 / 10;
            if (taa < 0) { NUD_BLT_VertPozRdBK.Value = -taa; CmBx_BLT_VertPozRdBK.SelectedIndex = 1; }
            else { NUD_BLT_VertPozRdBK.Value = taa; CmBx_BLT_VertPozRdBK.SelectedIndex = 0; }
            if (taa < 0)
            {
                taa = -taa;
                CmBx_tFndBarVertPoz.SelectedIndex = 1;
                NUD_tFndBarVertPoz.Value = taa - 5;
            }
            else
            {
                CmBx_tFndBarVertPoz.SelectedIndex = 0;
                NUD_tFndBarVertPoz.Value = taa + 5;
            }
            CmBx_tFndBarVertPoz.BackColor = System.Drawing.Color.White;
            NUD_tFndBarVertPoz.BackColor = System.Drawing.Color.White;
        }
        /// <summary>
        /// Same conversion as LoadPAR_BarTrb, applied to the BLK fields and the k-prefixed find-bar
        /// controls, again shifting the find-bar value by +5 in signed terms.
        /// </summary>
        private void LoadPAR_BarKor()
        {
            NUD_BLK_HorPozRdBK.Value = (decimal)Prp.BLK_HorPozRdBK/10;
            NUD_BLK_HorPozRdBK.BackColor = System.Drawing.Color.White;
            decimal i = (decimal)Prp.BLK_VertPozRdBK / 10;
            if (i < 0)
            {
                i = -i;
                CmBx_BLK_VertPozRdBK.SelectedIndex =  1;
            }
            else CmBx_BLK_VertPozRdBK.SelectedIndex = 0;
            NUD_BLK_VertPozRdBK.Value = i;
            NUD_BLK_VertPozRdBK.BackColor = System.Drawing.Color.White;
            CmBx_BLK_VertPozRdBK.BackColor = System.Drawing.Color.White;
            i = (decimal) Prp.BLK_VertPozRdBK/10;
            if (i < 0)
            {
                i = -i;
                CmBx_kFndBarVertPoz.SelectedIndex = 1;
                NUD_kFndBarVertPoz.Value = i - 5;
            }
            else 
            {
                CmBx_kFndBarVertPoz.SelectedIndex = 0;
                NUD_kFndBarVertPoz.Value = i + 5;
            }
            CmBx_kFndBarVertPoz.BackColor = System.Drawing.Color.White;
            NUD_kFndBarVertPoz.BackColor = System.Drawing.Color.White;
            B_SaveRBK_Kor.Enabled = false;
        }
        /// <summary>
        /// Stores the BLK read positions in tenths, with the sign taken from the combo box; 85.0
        /// horizontal becomes 850.
        /// </summary>
        private void SavePAR_BarKor()
        {
            Prp.BLK_HorPozRdBK = (short)(NUD_BLK_HorPozRdBK.Value * 10);
            if (CmBx_BLK_VertPozRdBK.SelectedIndex != 0) Prp.BLK_VertPozRdBK = (short)(-NUD_BLK_VertPozRdBK.Value * 10);
            else Prp.BLK_VertPozRdBK = (short)(NUD_BLK_VertPozRdBK.Value * 10);
        }
        /// <summary>
        /// Defaults: 85 horizontal and 790 / 10 = 79 vertical with index 0, so the positive branch
        /// runs and the find-bar control shows 79 + 5 = 84.
        /// </summary>
        private void LoadDefPAR_BarKor()
        {
            NUD_BLK_HorPozRdBK.Value = 850 / 10;
            decimal taa = 790 / 10;
            if (taa < 0) { NUD_BLK_VertPozRdBK.Value = -taa; CmBx_BLK_VertPozRdBK.SelectedIndex = 1; }
            else { NUD_BLK_VertPozRdBK.Value = taa; CmBx_BLK_VertPozRdBK.SelectedIndex = 0; }
            if (taa < 0)
            {
                taa = -taa;
                CmBx_tFndBarVertPoz.SelectedIndex = 1;
                NUD_kFndBarVertPoz.Value = taa - 5;
            }
            else
            {
                CmBx_kFndBarVertPoz.SelectedIndex = 0;
                NUD_kFndBarVertPoz.Value = taa + 5;
            }
            CmBx_kFndBarVertPoz.BackColor = System.Drawing.Color.White;
            NUD_kFndBarVertPoz.BackColor = System.Drawing.Color.White;
        }
        /// <summary>
        /// Fills the port controls with print-mode defaults: 115200 baud, 8 data bits, no parity,
        /// RTS handshake and mode index 1.
        /// </summary>
        private void LoadDefParModePrint()
        {
            Cmbx_SP_Rate.Text = "115200"; Cmbx_SP_DataBits.Text = "8"; Cmbx_SP_Parity.Text = "None"; Cmbx_SP_StopBits.Text = "one"; Cmbx_SP_FlowCtrl.Text = "RequestToSend";
            // SavePar_SerialPort turns index 0 into a true flag, so DTR index 0 and RTS index 1
            // mean DTR on and RTS off.
            Cmbx_SP_DTR.SelectedIndex = 0; Cmbx_SP_RTS.SelectedIndex = 1; Cmbx_SP_Mode.SelectedIndex = 0x01;
        }
        /// <summary>
        /// RFID-mode defaults differ by using no flow control, index 1 for both DTR and RTS (both
        /// flags false once saved) and mode index 2.
        /// </summary>
        private void LoadDefParModeRFID()
        {
            Cmbx_SP_Rate.Text = "115200"; Cmbx_SP_DataBits.Text = "8"; Cmbx_SP_Parity.Text = "None"; Cmbx_SP_StopBits.Text = "ONE"; Cmbx_SP_FlowCtrl.Text = "None";
            Cmbx_SP_DTR.SelectedIndex = 1; Cmbx_SP_RTS.SelectedIndex = 1; Cmbx_SP_Mode.SelectedIndex = 0x02;
        }
        /// <summary>
        /// Restores the test combo boxes to the indices kept in the *_Index fields and resets the
        /// key zone to its first entry.
        /// </summary>
        private void LoadDefParTest()
        {
            Cmbx_B_PR_Print.SelectedIndex = Cmbx_B_PR_Print_Index;
            Cmbx_B_SelAbsPoz.SelectedIndex = Cmbx_B_SelAbsPoz_Index;
            Cmbx_ZonaKey.SelectedIndex = 0;
        }
        /// <summary>
        /// Loads the saved port settings into the controls; SP_Name_Items runs first, and the port
        /// name is then checked against the combo's items.
        /// </summary>
        private void LoadPar_SerialPort()
        {
            SP_Name_Items();
            try
            {
                Cmbx_SP_Port.Text = Prp.SP_PortName;
                Cmbx_SP_Port.BackColor = System.Drawing.Color.White;
                // Setting Text to a name that is not in the item list leaves SelectedIndex at -1,
                // which turns the box red and raises an alert naming the port; loading continues
                // after that.
                if (Cmbx_SP_Port.SelectedIndex < 0) { Cmbx_SP_Port.BackColor = System.Drawing.Color.Red; FrmAlert.DPC_E("Port " + Prp.SP_PortName + " отсутствует"); }
                Cmbx_SP_Rate.Text = Prp.SP_BaudRate;
                Cmbx_SP_Rate.BackColor = System.Drawing.Color.White;
                Cmbx_SP_DataBits.Text = Prp.SP_DataBits;
                Cmbx_SP_DataBits.BackColor = System.Drawing.Color.White;
                Cmbx_SP_Parity.Text = Prp.SP_Parity;
                Cmbx_SP_Parity.BackColor = System.Drawing.Color.White;
                Cmbx_SP_StopBits.Text = Prp.SP_StopBits;
                Cmbx_SP_StopBits.BackColor = System.Drawing.Color.White;
                Cmbx_SP_FlowCtrl.Text = Prp.SP_Handshake;
                Cmbx_SP_FlowCtrl.BackColor = System.Drawing.Color.White;
                // A true flag maps to index 0 and a false flag to index 1, the inverse of the
                // mapping in SavePar_SerialPort.
                int i = 0;
                if (!Prp.SP_DTR_Fl) i++;
                Cmbx_SP_DTR.SelectedIndex = i;
                Cmbx_SP_DTR.BackColor = System.Drawing.Color.White;
                i = 0;
                if (!Prp.SP_RTS_Fl) i++;
                Cmbx_SP_RTS.SelectedIndex = i;
                Cmbx_SP_RTS.BackColor = System.Drawing.Color.White;
                // A stored mode outside the item range makes this assignment throw
                // ArgumentOutOfRangeException; that exception, or any other in the block, skips
                // the remaining steps and goes to the alert below.
                Cmbx_SP_Mode.SelectedIndex = Prp.SP_Mode;
                Cmbx_SP_Mode.BackColor = System.Drawing.Color.White;
                B_SavePort.Enabled = false;
                B_CancelPort.Focus();
            }
            catch (Exception ex)
            {
                string txt = "SelActParSP - " + ex.Message;
                FrmAlert.DPC_E(txt);
            }
        }
        /// <summary>
        /// Copies the port controls back into Prp as text, turns DTR and RTS index 0 into true
        /// flags, narrows the mode index to a byte and persists everything through
        /// Prp.SaveSP_Setting.
        /// </summary>
        private void SavePar_SerialPort()
        {
            Prp.SP_PortName = Cmbx_SP_Port.Text;
            Prp.SP_BaudRate = Cmbx_SP_Rate.Text;
            Prp.SP_DataBits = Cmbx_SP_DataBits.Text;
            Prp.SP_Parity = Cmbx_SP_Parity.Text;
            Prp.SP_StopBits = Cmbx_SP_StopBits.Text;
            Prp.SP_Handshake = Cmbx_SP_FlowCtrl.Text;
            Prp.SP_DTR_Fl = (Cmbx_SP_DTR.SelectedIndex == 0);
            Prp.SP_RTS_Fl = (Cmbx_SP_RTS.SelectedIndex == 0);
            Prp.SP_Mode = (byte)Cmbx_SP_Mode.SelectedIndex;
            Prp.SaveSP_Setting();
        }
        /**************************************** SET PART ***************************************/
        /// <summary>
        /// Проверяет готовность принтера к печати
        /// </summary>
        /// <returns>true - если готов к печати</returns>
        private bool IsReadyToPrint()
        {
            // OpenSP_PrMode runs first; if the port is still closed afterwards, the method fails
            // at once, before AwB is touched.
            OpenSP_PrMode();
            if (!serialPort1.IsOpen)
            {
                FrmAlert.DPC_E("Не готов - Порт Закрыт"); return false;
            }
            // The not-ready code 0x0F 0xA1 0x00 (15 and 161 in decimal) and its text are set
            // before the checks, so either later false return leaves them in place. Only the
            // success path overwrites AwB with 0x00.
            SetAwB(15); AddAwB(161); AddAwB(0x00);
            AnswerTxt = "ERROR - Принтер не готов к печати";
            // A ready printer needs mode 1 and a loaded sheet; LisLen -1 stands for no sheet.
            if (Prp.SP_Mode != 0x01)
            {
                FrmAlert.DPC_E("Не готов - Порт не в том режиме"); return false;
            }
            if (LisLen == -1)
            {
                FrmAlert.DPC_E("Не готов - Нет листа в принтере"); return false;
            }
            SetAwB(0x00);
            AnswerTxt = "OK - Принтер готов к печати";
            return true;
        }
        //-------------------- Работа с Адаптером ---------------
        /// <summary>
        /// Установить "нормальный" режим работы последовательного порта, установить скорость
        /// и запросить состояние адаптера - универсальная подпрограмма для всех случаев, когда
        /// никакие другие команды кроме RqStatus остановить адаптер 
        /// </summary>
        private void PR_DecodErr()
        {
            // A nonzero AwB[0] after the port is opened ends the method and leaves that result
            // untouched.
            Prp.SP_Mode = 0x01; OpenSerialPort();//--- "нормальный" режим работы последовательного порта - он мог меняться, прежде чем вызвать эту подпрограмму
            if (AwB[0] != 0x00)
                return;
            // When the read-status command gets no answer, the jump skips all decoding, and AwB
            // keeps whatever OutCommandToPrAd left in it.
            if (!OutCommandToPrAd(10, SqAd_ReadSt))
                goto lNO_ANSWER;
            // Only the high nibble selects the group, and the low nibble's bits are then tested
            // one by one. A group whose tested bits are all clear returns with AwB unchanged. A
            // high nibble other than 5, 6 or 3 falls through to the generic error below.
            switch ((AnswerKadr[1] & 0xF0))
            {
                case 0x50:
                    if ((AnswerKadr[1] & 0x04) != 0)
                    {
                        SetAwB(15); AddAwB(161); AddAwB(0x04);
                        AnswerTxt = "Local or Cover open";
                        label_PrStatus.Text = "Local or Cover open";
                        return;
                    }
                    return;
                case 0x60:
                    // 0x6F is tested before the single bits because it also has 0x04 and 0x02 set
                    // and would otherwise be read as cover open.
                    if (AnswerKadr[1] == 0x6F)
                    {
                        SetAwB(15); AddAwB(161); AddAwB(0x0F);
                        AnswerTxt = "Ошибка механики принтера";
                        label_PrStatus.Text = "Ошибка механики принтера";
                        return;
                    }
                    else if ((AnswerKadr[1] & 0x04) != 0)
                    {
                        SetAwB(15); AddAwB(161); AddAwB(0x05);
                        AnswerTxt = "Cover open";
                        label_PrStatus.Text = "Cover open";
                        return;
                    }
                    else if ((AnswerKadr[1] & 0x02) != 0)
                    {
                        SetAwB(15); AddAwB(161); AddAwB(0x06);
                        AnswerTxt = "Local";
                        label_PrStatus.Text = "Local";
                        return;
                    }
                    return;
                case 0x30:
                    // Cover open takes priority over paper jam: 0x35 has both 0x04 and 0x01 set
                    // and is reported as cover open, code 0x05.
                    if ((AnswerKadr[1] & 0x04) != 0)
                    {
                        SetAwB(15); AddAwB(161); AddAwB(0x05);
                        AnswerTxt = "Cover open";
                        label_PrStatus.Text = "Cover open";
                        return;
                    }
                    else if ((AnswerKadr[1] & 0x01) != 0)
                    {
                        SetAwB(15); AddAwB(161); AddAwB(0x07);
                        AnswerTxt = "Paper Jam";
                        label_PrStatus.Text = "Paper Jam";
                        return;
                    }
                    return;
            }
            // Unknown groups get code 0x0F, with the reply byte in hex in the text, so 0x82 gives
            // "[82]"; label_PrStatus is not updated on this path.
            SetAwB(15); AddAwB(161); AddAwB(0x0F);
            AnswerTxt = "Ошибка принтера - [" + AnswerKadr[1].ToString("X2") + "]     (PR_RqStat)";
        lNO_ANSWER: ;
        }
        /// <summary>
        /// Установить "нормальный" режим работы последовательного порта, установить скорость
        /// и запросить состояние печатающего устройства.   
        /// Используется там где не ожидается получения бланка   -  FrmPr.BeforePrint(вызывется перед печатью или ...чтения)  - от нее уже отказалисью
        /// alarm - Печатает
        /// error - Не знаю, что с этим делать. 
        /// </summary>
        private void PR_RealSt()
        {
            // Sends the read-status command SqAd_ReadSt, whereas PR_RqStat sends SqAd_RqStat and
            // keeps the reply in AD_Answer; the reply table is otherwise the same.
            Prp.SP_Mode = 0x01 ; OpenSerialPort();//--- "нормальный" режим работы последовательного порта - он мог меняться, прежде чем вызвать эту подпрограмму
            if (AwB[0] != 0x00)       
                return;
            if (!OutCommandToPrAd(10, SqAd_ReadSt))
                return;
            // 0x30 and 0x31 leave AwB[0] at 0, so callers that test AwB[0] treat "no sheet" as
            // success. 0x32, 0x46 and any other byte produce the 0x0F 0xA1 error prefix followed
            // by 0x02, 0x0F or 0xF0.
            switch (AnswerKadr[1])
            {
                case 0x30:
                    SetAwB(0x00); AddAwB(0x00);                     //0x00   0xA0  0x00 - OK norm
                    AnswerTxt = "OK - Бланк загружен";
                    break;
                case 0x31:
                    SetAwB(0x00); AddAwB(0x01);                     //0x00   0xA0  0x01 - WrnStop
                    AnswerTxt = "OK - Нет бланка";
                    break;
                case 0x32:
                    SetAwB(15); AddAwB(161); AddAwB(0x02);          //0x0F   0xA1  0x02 - Err
                    AnswerTxt = "ERROR - Выход за пределы листа при печати";
                    break;
                case 0x46:
                    SetAwB(15); AddAwB(161); AddAwB(0x0F);          //0x0F   0xA1  0x0F - Err
                    AnswerTxt = "ERROR - Аппаратная неисправность принтера";
                    break;
                default:
                    SetAwB(15); AddAwB(161); AddAwB(0xF0);          //0x0F   0xA1  0xF0 - Err
                    AnswerTxt = "ERROR - [" + AnswerKadr[1].ToString("X2") + "]     (PR_RqStat)";
                    break;
            }
        }
        /// <summary>
        /// Установить "нормальный" режим работы последовательного порта, установить скорость
        /// и запросить состояние печатающего устройства.   
        /// Используется когда ожидается получения бланка  (FrmPr.AfterPrint - вызывется после печати или ...чтения)
        /// alarm - Подаем бланк назад - печатает при следующем позиционировании
        /// error - Выкидуем  ERANS_Print
        /// </summary>
        private void PR_RqStat()
        {
            // Same flow as PR_RealSt but with the request-status command; a failed port open or a
            // failed command returns without this method writing AwB.
            Prp.SP_Mode = 0x01; OpenSerialPort();//--- "нормальный" режим работы последовательного порта - он мог меняться, прежде чем вызвать эту подпрограмму
            if (AwB[0] != 0x00)         
                return;
            if (!OutCommandToPrAd(10, SqAd_RqStat))
                return;
            // The raw reply byte is also kept in AD_Answer, a field that Pr_LisLen writes as well.
            AD_Answer = AnswerKadr[1];
            switch (AD_Answer)
            {
                case 0x30:
                    SetAwB(0x00); AddAwB(0x00);                     //0x00   0xA0  0x00 - OK norm
                    AnswerTxt = "OK - Бланк загружен";
                    break;
                case 0x31:
                    SetAwB(0x00); AddAwB(0x01);                     //0x00   0xA0  0x01 - WrnStop
                    AnswerTxt = "OK - Нет бланка";
                    break;
                case 0x32:
                    SetAwB(15); AddAwB(161); AddAwB(0x02);          //0x0F   0xA1  0x02 - Err
                    AnswerTxt = "ERROR - Выход за пределы листа при печати";
                    break;
                case 0x46:
                    SetAwB(15); AddAwB(161); AddAwB(0x0F);          //0x0F   0xA1  0x0F - Err
                    AnswerTxt = "ERROR - Аппаратная неисправность принтера";
                    break;
                default:
                    SetAwB(15); AddAwB(161); AddAwB(0xF0);              //0x0F   0xA1  0xF0 - Err
                    AnswerTxt = "ERROR - [" + AnswerKadr[1].ToString("X2") + "]     (PR_RqStat)";
                    break;
            }
        }
        /// <summary>
        /// Установить "нормальный" режим работы последовательного порта, установить скорость
        /// и сбросить принтер, дождавшись его готовности
        /// </summary>
        private void PR_Clear()
        {
            // The reset command gets 100 as its OutCommandToPrAd wait value, ten times the value
            // used for status requests.
            Prp.SP_Mode = 0x01 ; OpenSerialPort();  //--- "нормальный" режим работы последовательного порта - он мог меняться, прежде чем вызвать эту подпрограмму
            if (AwB[0] != 0x00)        
                return;
            // No answer at all jumps to lERROR and yields code 0x0F 0xA1 0x03 with the not-ready
            // text, which differs from a reply that reports a fault.
            if (!OutCommandToPrAd(100, SqAd_Clear))
                goto lERROR;
            switch (AnswerKadr[1])
            {
                case 0x30:
                    // After the reset is acknowledged the method waits on WaitReady, and if that
                    // fails it returns without writing its own result. Only after that is the
                    // sheet treated as gone (LisLen -1) and the status display refreshed.
                    if (!WaitReady())   
                        return;
                    LisLen = -1; DispPrStatus();
                    SetAwB(0x00);                     //0x00   0xA0  0x00 - OK norm
                    AnswerTxt = "OK - Принтер сброшен ";

                    break;
                case 0x46:
                    SetAwB(15); AddAwB(161); AddAwB(0x0F);                     //0x0F   0xA1  0x0F - Err
                    AnswerTxt = "ERROR - OffLine или Аппаратная неисправность";
                    break;
                default:
                    SetAwB(15); AddAwB(161); AddAwB(0xF0);                     //0x0F   0xA1  0xF0 - Err
                    AnswerTxt = "ERROR - [" + AnswerKadr[1].ToString("X2") + "]     (PR__Clear)";
                    break;
            }
            return;
        // Reached only through the goto; the return above keeps the switch results from being
        // overwritten.
        lERROR:
            SetAwB(15); AddAwB(161); AddAwB(0x03);		//    0x0F   0xA1  0x03 - PrRepIll
            AnswerTxt = "Нет готовности ПРИНТЕРА";
        }
        /// <summary>
        /// Установить "нормальный" режим работы последовательного порта, установить скорость
        /// и запросить состояние (оно ожидается "1" - нет листа), выдать команду на загрузку
        /// бланка
        /// </summary>
        private void PR_LoadD()
        {
            // Gets a fresh sheet into the printer. It checks status, resets the printer if a sheet
            // is still in, and issues the load command with a wait value from Prp.LoadTO. It then
            // measures the sheet and selects LQ or draft print.
            Prp.SP_Mode = 0x01; Prp.AbortLoadFlg = false;
            OpenSerialPort();//--- порт в "нормальный" режим работы последовательного порта - он мог меняться, прежде чем вызвать эту подпрограмму
            if (AwB[0] != 0x00)        
                return;
            if (!OutCommandToPrAd(10, SqAd_RqStat))
                return;
            // Per the texts used for these bytes elsewhere, 0x30 means a sheet is loaded and 0x32
            // means the sheet was overrun, so both go through PR_Clear first; 0x31, no sheet, is
            // the state a load expects.
            switch (AnswerKadr[1])
            {
                case 0x30:
                case 0x32:
                    PR_Clear();
                    if (AwB[0] != 0x00)         
                        return;
                    // Mode and abort flag are set and the port reopened again after PR_Clear, so
                    // the load starts from the same state as the first pass.
                    Prp.SP_Mode = 0x01; Prp.AbortLoadFlg = false;
                    OpenSerialPort();//--- порт в "нормальный" режим работы последовательного порта - он мог меняться, прежде чем вызвать эту подпрограмму
                    break;
                case 0x31:
                    LisLen = -1;
                    break;
                case 0x46:
                    SetAwB(15); AddAwB(161); AddAwB(0x0F);   //  0x0F   0xA1  0x0F - Err
                    AnswerTxt = "ERROR - Аппаратная неисправность принтера";
                    return;
                default:
                    SetAwB(15); AddAwB(161); AddAwB(0xF0);   //  0x0F   0xA1  0xF0 - Err
                    AnswerTxt = "ERROR - [" + AnswerKadr[1].ToString("X2") + "]     (Ad_RqStat)";
                    // Only this unknown-reply branch dumps AwB for diagnosis.
                    DumpBuf("ERROR PR_LoadD", AwB, 0, AwB_Length);
                    return;
            }
            label_PrStatus.Text = "Ожидание бланка";     //--- видимость формы циклического вызова
            // The waiting form is shown only when BL_ShowFLG is set; a form closed after an
            // earlier Show has been disposed, so it is recreated first.
            if (Prp.BL_ShowFLG)
            {
                if (Frm_PrDoc.IsDisposed)
                    Frm_PrDoc = new FrmPrDoc();
                Frm_PrDoc.Show();
                Frm_PrDoc.BringToFront();
            }
            // A LoadTO of 1 is raised to 2, so the load waits with 20 rather than 10; other values
            // pass unchanged, so 6 gives 60.
            if (Prp.LoadTO == 1) Prp.LoadTO++;
            if (!OutCommandToPrAd(Prp.LoadTO * 10, SqAd_Load))
            {
                Frm_PrDoc.Close();	//--- Выполняется только если неудачная попытка загрузить **
                // Only the failure code 0x0F 0xA0 0x05 triggers StartT and the abort-load command;
                // other failures just close the form and continue to the reply check below.
                if (AwB[0] == 0x0F && AwB[1] == 0xA0 && AwB[2] == 0x05)
                {
                    FrmAlert.StartT();
                    OutCommandToPrAd(100, SqAd_AbortLoad);
                }
            }
            else Frm_PrDoc.Close();
            // Reply 0x58 ends the load without a sheet. A_fl decides whether it is reported as an
            // operator cancel (0xF0 0xA1 0x58) or as a load timeout (0xFF).
            if (AnswerKadr[1] == 0x58)
            {
                DispPrStatus();
                if (A_fl )
                {
                    FrmAlert.DPC_I("Загрузка листа отменена оператором ");
                    SetAwB(0xF0); AddAwB(0xA1); AddAwB(0x58);       
                    AnswerTxt = "ERROR - Загрузка листа отменена оператором ";
                }
                else
                {
                    FrmAlert.DPC_I("Истек таймаут при загрузке листа ");
                    SetAwB(0xFF);                                     //0xFF - GenErr
                    AnswerTxt = "ERROR - Истек таймаут при загрузке листа";
                }
                LisLen = -1; return;
            }
            // The sheet length comes from Pr_LisLen, and 0 is folded into -1 so that "no sheet"
            // has a single value. With no sheet the method stops before any print-mode bytes are
            // sent.
            LisLen = Pr_LisLen();
            if (LisLen == 0)
                LisLen = -1;
            DispPrStatus();
            if (LisLen == -1) return;
            // The LQ or draft sequence is written straight to serialPort1 rather than through
            // OutCommandToPrAd, so this step waits for no reply.
            if (Prp.BL_LQ_TypeFLG)
                serialPort1.Write(SqEPS_SetLQ, 0, SqEPS_SetLQ.Length);        //--- установить режим высокого кач-ва - LQ (<ESC>x1)
            else
                serialPort1.Write(SqEPS_SetDRAFT, 0, SqEPS_SetDRAFT.Length);  //--- установить режим черновой печати - DRAFT

            // The result of the final left-position command is not checked.
            OutCommandToPrAd(100, SqAd_LeftPoz0);
        }
        private void PR_DocPrint()
        {
            // Prints OUT_FileName, read as Windows-1251, with one sheet per pass of the outer
            // loop. Each pass loads and positions a sheet, packs as many lines as fit into sbuf
            // and sends them in a single write.
            System.Text.StringBuilder sbuf = new System.Text.StringBuilder();
            string buf = "";	//--- Доп. строка =есть продолжения следующей строки
            try
            {
                Srd = new StreamReader(OUT_FileName, oEnc1251);
                // A line held over in buf after the file ends still gets a sheet of its own.
                while (!Srd.EndOfStream || buf != "")
                {
                    Prp.HeadFrm = "Загрузка листа для печати";
                    Prp.TextFrm = "Вставьте в принтер лист\nформата A4";
                    PR_LoadD();		//--- 1. Получение листа в принтере ** 
                    if (AwB[0] != 0x00)        
                    {
                        Srd.Close(); return;
                    }
                    // A positioning failure raises an alert and returns without writing AwB, so
                    // the result is whatever the positioning command left.
                    if (!OutCommandToPrAd(20, SQAd_PozV38H5))
                    {
                        FrmAlert.DPC_E("Ошибка позиционирования на начало листа");
                        Srd.Close(); return;
                    }
                    VertPoz = 38;	//--- Все новые печатющие устройства должны выдержать этот принцип - сдвиг вперед, позиция =0 - начало печати
                    sbuf.Remove(0, sbuf.Length);
                    if (Prp.BL_LQ_TypeFLG)	//--- EPSON - опция - распространяется на весь лист
                        sbuf.Append(oEnc1251.GetString(SqEPS_SetLQ));	//--- установить режим высокого кач-ва - LQ (<ESC>x1)
                    else
                        sbuf.Append(oEnc1251.GetString(SqEPS_SetDRAFT));//--- установить режим черновой печати - DRAFT
                    sbuf.Append("\r");  //--- Начало печати возврат каретки
                    // A carried-over line opens the new sheet and uses one 40-unit line step.
                    if (buf != "")
                    {
                        sbuf.AppendLine(buf); VertPoz += 40; buf = "";
                    }
                    // Lines are added while a full 40-unit line still fits below VertPoz: with
                    // LisLen 1000 and VertPoz 960 the loop stops, since 1000 > 1000 is false.
                    while (LisLen > VertPoz + 40 && !Srd.EndOfStream)
                    {
                        string taa = Srd.ReadLine(); int i;
                        // A form feed splits the line: the part before it ends this sheet, the
                        // part after it waits in buf, and VertPoz is pushed to LisLen + 40 so the
                        // loop condition fails.
                        i = taa.IndexOf("\f");     //--- FormFeed == \f 
                        if (i >= 0)
                        {
                            buf = taa.Substring(i + 1);
                            sbuf.AppendLine(taa.Substring(0, i));
                            VertPoz = LisLen + 40;
                        }
                        else 
                        {
                            i = taa.IndexOf("\u001BJ");
                            if (i < 0)
                            {
                                buf = ""; sbuf.AppendLine(taa);
                                VertPoz += 40;
                            }
                            else
                            {
                                while (i >= 0)
                                {
                                    byte[] tba = oEnc1251.GetBytes(taa.Substring(i + 2, 1));
                                    // Searching on from i + 3 skips the three characters of the
                                    // sequence just counted.
                                    VertPoz += tba[0] * 240 / 216; i = taa.IndexOf("\u001BJ", i + 3);
                                }
                                // If the feeds still leave room, the line goes out unchanged,
                                // feeds included, plus one 40-unit step. Otherwise it moves to the
                                // next sheet with every three-character feed sequence removed, so
                                // its feeds are not applied again there.
                                if (LisLen > VertPoz)
                                {
                                    sbuf.AppendLine(taa); VertPoz += 40;
                                }
                                else
                                {
                                    buf = ""; i = taa.IndexOf("\u001BJ");
                                    while (i >= 0)
                                    {
                                        taa = taa.Remove(i, 3); i = taa.IndexOf("\u001BJ");
                                    }
                                    buf = taa;
                                }
                            }
                        }
                    }
                    // AppendLine ends with Environment.NewLine, which is "\r\n" on Windows, so
                    // dropping the last character leaves a trailing "\r" before the status
                    // request.
                    sbuf.Remove(sbuf.Length - 1, 1);
                    // Appending the request-status bytes makes the sheet text and the status query
                    // a single write with wait value 300.
                    sbuf.Append(oEnc1251.GetString(SqAd_RqStat));
                    SpOutBuf = oEnc1251.GetBytes(sbuf.ToString());
                    if (!OutCommandToPrAd(300, SpOutBuf))		//--- 2. Посылка данных для печати - печать выполняется при выполнении запроса
                    {
                        FrmAlert.DPC_E("PR_DocPrint ERROR printing");
                        Srd.Close(); return;
                    }
                    // The reset result is not checked; the next pass starts with its own PR_LoadD
                    // in any case.
                    OutCommandToPrAd(100, SqAd_Clear);		//--- 3. Сброс готовности принтера до следующей загрузки листа
                    LisLen = -1; DispPrStatus();	//--- 4. Лист считается выданным
                }
                Srd.Close();
                SetAwB(0x00);
                AnswerTxt = "OK - Печать документа завершена";
            }
            catch (Exception e)
            {
                FrmAlert.DPC_E("PR_DocPrint " + e.Message);
                // Any exception, such as a missing file, yields code 0x0F 0xA4 0x04 and closes Srd
                // when it is not null.
                SetAwB(0x0F); AddAwB(0xA4); AddAwB(0x04);
                AnswerTxt = "ERROR - PR_DocPrint Exception ";
                FrmAlert.DPC_E(m_txt); if (Srd != null) Srd.Close();
            }
        }
        private int Pr_LisLen()
        {
            // Returns the sheet length, or -1 when there is no sheet or no answer; any exception
            // raises an alert and also gives -1.
            System.Text.StringBuilder sbuf = new System.Text.StringBuilder();
            int Rez = -1;
            try
            {
                // TestAdpVer is called right before OldAdpVer_FLG is read, and that flag picks
                // between the two queries.
                TestAdpVer();
                if (OldAdpVer_FLG)
                {
                    if (OutCommandToPrAd(10, SqAd_RqStat))
                    {
                        AD_Answer = AnswerKadr[1];
                        // The old path cannot measure: any status other than 0x31 yields 9999, so
                        // PR_DocPrint packs lines until a form feed, the end of the file or 9999
                        // units. A 0x31 reply keeps -1.
                        if (AD_Answer != 0x31) Rez = 9999;	//--- длина листа неизвестна - принимается максимальная
                    }
                }
                else
                {
                    if (OutCommandToPrAd(30, SqAd_LisLen))
                    {
                        // The reply after its first byte, AnswLen - 1 bytes, is decoded as 1251
                        // text and parsed as a decimal integer, so "1120" gives 1120. Text that is
                        // not a number throws and ends as -1 through the catch.
                        sbuf.Append(oEnc1251.GetChars(AnswerKadr, 1, AnswLen - 1));
                        Rez = int.Parse(sbuf.ToString());
                        if (Rez == 0) Rez = -1;
                    }
                }
            }
            catch (Exception e)
            {
                FrmAlert.DPC_E("Pr_LisLen Exception " + e.Message);
            }
            return Rez;
        }
        private void PR_PrintString(string s)
        {
            // Sends one string with the status request appended, so the reply byte judged below is
            // the printer state after printing.
            s = s + oEnc1251.GetString(SqAd_RqStat);	//--- запрос состояния после печати
            SpOutBuf = oEnc1251.GetBytes(s);
            // A failed send only raises an alert; the switch still reads AnswerKadr[1], whatever
            // it holds at that point.
            if (!OutCommandToPrAd(300, SpOutBuf))
            {
                FrmAlert.DPC_E("PR_Print ERROR printing");
            }
            // 0x30 and 0x31 set only the text and leave AwB as the send left it, and 0x31 also
            // marks the sheet gone. The error codes are written in decimal here (15, 161, then 2,
            // 15 or 240), which equal 0x0F 0xA1 with 0x02, 0x0F or 0xF0 elsewhere.
            switch (AnswerKadr[1])
            {
                case 0x30:		//--- <30>  готов для печати
                    AnswerTxt = "OK";
                    break;
                case 0x31:		//--- <31> нет листа
                    LisLen = -1;
                    AnswerTxt = "ERROR - Нет листа";
                    break;
                case 0x32:		//--- <32> выход за пределы листа
                    SetAwB(15); AddAwB(161); AddAwB(2);
                    AnswerTxt = "ERROR - Выход за пределы листа при печати";
                    break;
                case 0x46:	//--- End of document or no Paper
                    SetAwB(15); AddAwB(161); AddAwB(15);
                    AnswerTxt = "ERROR - Печать на краю листа";
                    break;
                default: //--- сообшение об неисправности  если команд не выполняется - например адаптер восстановился, но стоит принтер или наоборот
                    SetAwB(15); AddAwB(161); AddAwB(240);
                    AnswerTxt = "ERROR - [" + AnswerKadr[1].ToString("X2") + "]     (PR_Print)";
                    break;
            }
        }
    }
}
