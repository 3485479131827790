/*
 * Runs the setup and test screens of the form. Two search routines move to a vertical position,
 * try a barcode read there, and step toward negative positions until a read succeeds; each then
 * offers to store the position it found. A settings editor maps the items of checkedListBox1 by
 * index to fields of Prp, and writes or reads them under the AllUsersPAR section of cfg. Device
 * routines are called synchronously and report through the shared AwB buffer and AnswerTxt, and
 * the code treats AwB[0] equal to zero as success. Each loop that moves checkedListBox1's
 * selection first detaches checkedListBox1_SelectedIndexChanged and reattaches it afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.IO.Ports;
using System.IO;

namespace TALTEVIO
{
    public partial class Form1 : Form
    {
        #region КВАЛИФИКАЦИОННАЯ ПРОГРАММА ZONA №1

        /// <summary>
        /// Searches for a readable barcode on the K form type in up to 10 attempts, each moving 0.5
        /// mm toward negative positions. It starts from the position set in the K search controls.
        /// B_ReadBarK, B_FindBarK and panel_KorCtrl stay disabled for the whole run and are
        /// re-enabled on every exit path.
        /// </summary>
        private void B_FindBarK_Click(object sender, EventArgs e)
        {
            // Vert is a signed position in tenths of a millimetre, built from a magnitude control
            // and a direction combo.
            Int16 Vert;
            Int16 Vert_step = 5;

            B_ReadBarK.Enabled = false;
            B_FindBarK.Enabled = false;
            panel_KorCtrl.Enabled = false;


            // Index 0 gives a positive value and any other index a negative one; for example 12.0
            // with index 1 gives -120. The Int16 cast drops any fraction below a tenth.
            if (CmBx_kFndBarVertPoz.SelectedIndex == 0)
                Vert = (Int16)(NUD_kFndBarVertPoz.Value * 10);
            else
                Vert = (Int16)(-NUD_kFndBarVertPoz.Value * 10);


            label_Answer.Text = "Запрос состояния принтера";

            // A status request has to succeed before anything moves; its answer is then logged as
            // hex through FrmAlert.DPC.
            PR_RqStat();

            FrmAlert.DPC("Answer - " + BufToHEX(AwB, 0, AwB_Length));

            label_Answer.Text += AnswerTxt;
            // A nonzero status stops the search, leaving the reply text in label_Answer.
            if (AwB[0] != 0)
            {
                B_ReadBarK.Enabled = true;
                B_FindBarK.Enabled = true;
                panel_KorCtrl.Enabled = true;

                return;
            }


            // When byte 1 of the status answer is 1, the code asks for a form and calls PR_LoadD
            // before searching. Any other value goes straight to the search.
            if (AwB[1] == 1)
            {
                label_Answer.Text = "Вставьте в принтер бланк";
                PR_LoadD();
                label_Answer.Text = AnswerTxt;
                if (AwB[0] != 0)
                {
                    B_ReadBarK.Enabled = true;
                    B_FindBarK.Enabled = true;
                    panel_KorCtrl.Enabled = true;

                    return;
                }
            }

            Int32 CheckCount;
            // With the 5-tenth step, the 10 attempts cover Vert down to Vert-45; for example 120,
            // 115, … 75. A failed read moves on to the next position, but a failed move aborts the
            // whole search.
            for (CheckCount = 0; CheckCount < 10; CheckCount++)
            {
                label_Answer.Text = "Переход в позицию считывания штрихового кода";
                // The target goes through Par: vertical position in Par[0], and a horizontal
                // position that stays fixed at Prp.BLK_HorPozRdBK.
                Par[0] = Convert.ToString(Vert);
                Par[1] = Convert.ToString(Prp.BLK_HorPozRdBK);
                PR_AbsPoz();
                label_Answer.Text = AnswerTxt;
                if (AwB[0] != 0)
                {
                    B_ReadBarK.Enabled = true;
                    B_FindBarK.Enabled = true;
                    panel_KorCtrl.Enabled = true;

                    return;
                }

                // The position is shown as a magnitude in millimetres followed by the combo text,
                // which carries the direction.
                label_Answer.Text = "Считывания штрихового кода в позиции "
                    + ((decimal)Math.Abs(Vert) / 10).ToString("0.0") + "мм " + CmBx_kFndBarVertPoz.Text;
                PR_BARread();
                // On a successful read the loop exits with Vert still at the position that was
                // read.
                if (AwB[0] == 0)
                    break;

                Vert -= Vert_step;
            }

            // AwB[0] still holds the last read result here, so a nonzero value means every attempt
            // failed.
            if (AwB[0] != 0)
            {
                label_Answer.Text = "Штриховой код не найден";
                B_ReadBarK.Enabled = true;
                B_FindBarK.Enabled = true;
                panel_KorCtrl.Enabled = true;

                return;
            }

            // On success the text after status byte 0 of AwB is decoded with oEnc1251 and shown as
            // the barcode.
            label_Answer.Text = "Штриховой код считан - " + oEnc1251.GetString(AwB, 1, AwB_Length - 1);
            // The search loop leaves Vert at the position where the barcode was read. This form
            // type then moves a further 35 tenths (3.5 mm) toward negative positions. For example,
            // starting at 12.0 mm with the first choice selected gives 120, 115, 110; a read at
            // 110 gives a recommendation of 75, or 7.5 mm.
            Vert -= 35;

            String mess = "Рекомендуемая позиция считывания\n";
            mess += ((decimal)Math.Abs(Vert) / 10).ToString("0.0") + "мм ";
            mess += CmBx_kFndBarVertPoz.Text + ".\n\n";
            mess += "Сохранить позицию считывания?";
            decimal NUD_Value;

            string caption = "Сохранение изменений";
            MessageBoxIcon icon = MessageBoxIcon.Question;
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            // Nothing is stored unless the user answers Yes.
            DialogResult result = MessageBox.Show(mess, caption, buttons, icon);
            if (result == DialogResult.Yes)
            {
                // The handler changes Prp in memory and does not call Prp.SavePar itself;
                // SaveSeting_toDisk and the save-setting menu item do that.
                Prp.BLK_VertPozRdBK = Vert;

                // Splits the signed tenths into direction and magnitude for the stored-position
                // controls; for example -75 gives combo index 1 and a value of 7.5.
                NUD_Value = (decimal)Prp.BLK_VertPozRdBK / 10;
                if (NUD_Value < 0)
                {
                    NUD_Value = -NUD_Value;
                    CmBx_BLK_VertPozRdBK.SelectedIndex = 1;
                }
                else
                    CmBx_BLK_VertPozRdBK.SelectedIndex = 0;

                NUD_BLK_VertPozRdBK.Value = NUD_Value;

                // The next search is set to start 5 mm above the saved position in the signed
                // sense. A saved 7.5 mm gives 12.5 with index 0, and a saved -7.5 mm gives 2.5
                // with index 1, which is -2.5 mm. The white back colours reset the controls'
                // appearance.
                NUD_Value = (decimal)Prp.BLK_VertPozRdBK / 10;
                if (NUD_Value < 0)
                {
                    NUD_Value = -NUD_Value;
                    CmBx_kFndBarVertPoz.SelectedIndex = 1;
                    NUD_kFndBarVertPoz.Value = NUD_Value - 5;
                    NUD_kFndBarVertPoz.BackColor = Color.White;
                    CmBx_kFndBarVertPoz.BackColor = Color.White;

                }
                else
                {
                    CmBx_kFndBarVertPoz.SelectedIndex = 0;
                    NUD_kFndBarVertPoz.Value = NUD_Value + 5;
                    NUD_kFndBarVertPoz.BackColor = Color.White;
                    CmBx_kFndBarVertPoz.BackColor = Color.White;
                }
            }

            B_ReadBarK.Enabled = true;
            B_FindBarK.Enabled = true;
            panel_KorCtrl.Enabled = true;
        }

        /// <summary>
        /// Same search as B_FindBarK_Click but for the T form type. It uses the T controls,
        /// panel_TrbCtrl and Prp.BLT_HorPozRdBK, allows up to 20 attempts, and moves 0.5 mm further
        /// after a successful read instead of 3.5 mm.
        /// </summary>
        private void B_FindBarT_Click(object sender, EventArgs e)
        {
            Int16 Vert;
            Int16 Vert_step = 5;

            B_ReadBarT.Enabled = false;
            B_FindBarT.Enabled = false;
            panel_TrbCtrl.Enabled = false;

            if (CmBx_tFndBarVertPoz.SelectedIndex == 0)
                Vert = (Int16)(NUD_tFndBarVertPoz.Value * 10);
            else
                Vert = (Int16)(-NUD_tFndBarVertPoz.Value * 10);


            label_Answer.Text = "Запрос состояния принтера";

            PR_RqStat();

            FrmAlert.DPC("Answer - " + BufToHEX(AwB, 0, AwB_Length));

            label_Answer.Text += AnswerTxt;
            if (AwB[0] != 0)
            {
                B_ReadBarT.Enabled = true;
                B_FindBarT.Enabled = true;
                panel_TrbCtrl.Enabled = true;

                return;
            }


            if (AwB[1] == 1)
            {
                label_Answer.Text = "Вставьте в принтер бланк";
                PR_LoadD();
                label_Answer.Text = AnswerTxt;
                if (AwB[0] != 0)
                {
                    B_ReadBarT.Enabled = true;
                    B_FindBarT.Enabled = true;
                    panel_TrbCtrl.Enabled = true;

                    return;
                }
            }

            Int32 CheckCount;
            // Twenty 5-tenth steps cover Vert down to Vert-95; for example 120 down to 25.
            for (CheckCount = 0; CheckCount < 20; CheckCount++)
            {
                label_Answer.Text = "Переход в позицию считывания штрихового кода";
                Par[0] = Convert.ToString(Vert);
                Par[1] = Convert.ToString(Prp.BLT_HorPozRdBK);
                PR_AbsPoz();
                label_Answer.Text = AnswerTxt;
                if (AwB[0] != 0)
                {
                    B_ReadBarT.Enabled = true;
                    B_FindBarT.Enabled = true;
                    panel_TrbCtrl.Enabled = true;

                    return;
                }

                label_Answer.Text = "Считывания штрихового кода в позиции "
                    + ((decimal)Math.Abs(Vert) / 10).ToString("0.0") + "мм " + CmBx_tFndBarVertPoz.Text;
                PR_BARread();
                if (AwB[0] == 0)
                    break;

                Vert -= Vert_step;
            }

            if (AwB[0] != 0)
            {
                label_Answer.Text = "Штриховой код не найден";
                B_ReadBarT.Enabled = true;
                B_FindBarT.Enabled = true;
                panel_TrbCtrl.Enabled = true;

                return;
            }

            label_Answer.Text = "Штриховой код считан - " + oEnc1251.GetString(AwB, 1, AwB_Length - 1);
            // The recommended position is 5 tenths past the successful read; a read at 90 gives
            // 85, shown as 8.5 mm.
            Vert -= 5;

            String mess = "Рекомендуемая позиция считывания\n";
            mess += ((decimal)Math.Abs(Vert) / 10).ToString("0.0") + "мм ";
            mess += CmBx_tFndBarVertPoz.Text + ".\n\n";
            mess += "Сохранить позицию считывания?";
            decimal NUD_Value;

            string caption = "Сохранение изменений";
            MessageBoxIcon icon = MessageBoxIcon.Question;
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult result = MessageBox.Show(mess, caption, buttons, icon);
            if (result == DialogResult.Yes)
            {
                Prp.BLT_VertPozRdBK = Vert;

                NUD_Value = (decimal)Prp.BLT_VertPozRdBK / 10;
                if (NUD_Value < 0)
                {
                    NUD_Value = -NUD_Value;
                    CmBx_BLT_VertPozRdBK.SelectedIndex = 1;
                }
                else
                    CmBx_BLT_VertPozRdBK.SelectedIndex = 0;

                NUD_BLT_VertPozRdBK.Value = NUD_Value;

                // Same 5 mm start offset as the K search: the saved position plus 5 mm in the
                // signed sense.
                NUD_Value = (decimal)Prp.BLT_VertPozRdBK / 10;
                if (NUD_Value < 0)
                {
                    NUD_Value = -NUD_Value;
                    CmBx_tFndBarVertPoz.SelectedIndex = 1;
                    NUD_tFndBarVertPoz.Value = NUD_Value - 5;
                    NUD_tFndBarVertPoz.BackColor = Color.White;
                    CmBx_tFndBarVertPoz.BackColor = Color.White;

                }
                else
                {
                    CmBx_tFndBarVertPoz.SelectedIndex = 0;
                    NUD_tFndBarVertPoz.Value = NUD_Value + 5;
                    NUD_tFndBarVertPoz.BackColor = Color.White;
                    CmBx_tFndBarVertPoz.BackColor = Color.White;
                }
            }

            B_ReadBarT.Enabled = true;
            B_FindBarT.Enabled = true;
            panel_TrbCtrl.Enabled = true;
        }




        /// <summary>
        /// Calls VTRF_SaveUID before RF_ReWriteZ, then appends AnswerTxt and a hex dump of AwB to
        /// label_Answer.
        /// </summary>
        private void b_ReWriteZ_Click(object sender, EventArgs e)
        {
            label_Answer.Text = "RF_ReWriteZ - ";

            VTRF_SaveUID();

            RF_ReWriteZ();

            label_Answer.Text += AnswerTxt + " <" + BufToHEX(AwB, 0, AwB_Length) + ">";
            return;
        }



        #endregion


        #region КВАЛИФИКАЦИОННАЯ ПРОГРАММА ZONA №2

        /// <summary>
        /// Removes every page from tabControl1 except tabPage3, which is added back alone.
        /// </summary>
        private void zonaControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControl1.Controls.Clear();
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Visible = true;
        }

        /// <summary>
        /// Par[0] is set to "2" as the argument for RF_Find. button1 stays disabled until RF_Find
        /// returns.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            button1.Enabled = false;

            label_Answer.Text = "RF_Find     ";
            Par[0] = "2";
            RF_Find();
            textBox_ZonaExpr.Clear();
            label_Answer.Text += AnswerTxt;

            button1.Enabled = true;
        }

        #endregion


        #region Для настроек программы   ---  ЗАПИСЬ  ЧТЕНИИ  ПАРАМЕТОРОВ

        /// <summary>
        /// Writes the raw text-box values to cfg; on failure the exception message replaces the
        /// "OK" suffix.
        /// </summary>
        private void button_WritePar_Click(object sender, EventArgs e)
        {
            label_Answer.Text = "WritePar ";

            try
            {
                cfg.Write(textBox_Section.Text, textBox_Key.Text, textBox_Value.Text);
                label_Answer.Text += "OK";
            }
            catch (Exception err)
            {
                label_Answer.Text += "Exception - " + err.Message;
            }

        }

        /// <summary>
        /// The value is wrapped in angle brackets, so an empty result is still visible.
        /// </summary>
        private void button_ReadPar_Click(object sender, EventArgs e)
        {
            label_Answer.Text = "ReadPar ";

            try
            {
                string value = cfg.Read(textBox_Section.Text, textBox_Key.Text);
                label_Answer.Text += "<" + value + ">";
            }
            catch (Exception err)
            {
                label_Answer.Text += "Exception - " + err.Message;
            }

        }

        /// <summary>
        /// Appends True or False depending on whether the key exists in the given section.
        /// </summary>
        private void button_ExistPar_Click(object sender, EventArgs e)
        {
            label_Answer.Text = "ExistPar ";

            try
            {
                label_Answer.Text += cfg.KeyExists(textBox_Section.Text, textBox_Key.Text).ToString();
            }
            catch (Exception err)
            {
                label_Answer.Text += "ExistPar Exception - " + err.Message;
            }

        }

        #endregion


        #region Program Setup - Правка Файла настроек

        /// <summary>
        /// Loads the clicked item into the editor: section AllUsersPAR, key from the item text, and
        /// the current in-memory value from LoadParVal. button_WritePar is enabled only if that key
        /// already exists in the file.
        /// </summary>
        private void checkedListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            button_WritePar.Enabled = false;

            textBox_Section.Text = "AllUsersPAR";

            textBox_Key.Text = checkedListBox1.SelectedItem.ToString();
            int selIndex = checkedListBox1.SelectedIndex;

            textBox_Value.Text = LoadParVal(selIndex);


            if (cfg.KeyExists(textBox_Section.Text, textBox_Key.Text) == true)
            {
                button_WritePar.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the ini file from scratch. It deletes the file and writes one AllUsersPAR entry
        /// for each checked item, holding its current Prp value, so unchecked items are absent
        /// afterwards. The handler is reattached after the try/catch, so it also comes back after
        /// an exception.
        /// </summary>
        void CreateAllUsersIni()
        {
            try
            {
                cfg.DeleteIniFile();

                string key;
                string val;
                string sec = "AllUsersPAR";

                // The loop sets SelectedIndex, which would otherwise fire the handler and
                // overwrite the text boxes for every item.
                checkedListBox1.SelectedIndexChanged -= new System.EventHandler(checkedListBox1_SelectedIndexChanged); 
                foreach (int i in checkedListBox1.CheckedIndices)
                {
                    // Selecting the item is how its key text is obtained through SelectedItem.
                    checkedListBox1.SelectedIndex = i;

                    key = checkedListBox1.SelectedItem.ToString();
                    val = LoadParVal(i);

                    cfg.Write(sec, key, val);
                }

                label_Answer.Text = "Create AllUsersINI Tab OK";
                FrmAlert.DPC_I("Create AllUsersINI Tab OK");

            }
            catch (Exception er)
            {
                label_Answer.Text = "Create AllUsersINI Tab  Exception - " + er.Message;
                FrmAlert.DPC_E("Create AllUsersINI Tab  Exception - " + er.Message);
            }
            checkedListBox1.SelectedIndexChanged += new System.EventHandler(checkedListBox1_SelectedIndexChanged); 
        }

        void button_CreateTab_Click(object sender, EventArgs e)
        {
            CreateAllUsersIni();
        }

        /// <summary>
        /// Maps a list index to the matching Prp field as text. The order must match the items of
        /// checkedListBox1, because keys come from item text while values are taken by position;
        /// SetCommonPar uses the same numbering. An index outside 0 to 26 returns an empty string.
        /// </summary>
        string LoadParVal(int ind)
        {
            switch (ind)
            {
                case 0:
                    return Prp.SP_PortName;
                case 1:
                    return Prp.SP_BaudRate;
                case 2:
                    return Prp.SP_DataBits;
                case 3:
                    return Prp.SP_Parity;
                case 4:
                    return Prp.SP_StopBits;
                case 5:
                    return Prp.BLT_LeftPoz.ToString();
                case 6:
                    return Prp.BLT_TopPoz.ToString();
                case 7:
                    return Prp.BLT_VertPozRdBK.ToString();
                case 8:
                    return Prp.BLT_HorPozRdBK.ToString();
                case 9:
                    return Prp.BLT_VertPozPrBK.ToString();
                case 10:
                    return Prp.BLT_HorPozPrBK.ToString();
                case 11:
                    return Prp.BL_VertPozFindRF.ToString();

                case 12:
                    return Prp.BLK_LeftPoz.ToString();
                case 13:
                    return Prp.BLK_TopPoz.ToString();
                case 14:
                    return Prp.BLK_VertPozPrBK.ToString();
                case 15:
                    return Prp.BLK_HorPozRdBK.ToString();
                case 16:
                    return Prp.BLK_VertPozRdBK.ToString();
                case 17:
                    return Prp.BLK_HorPozPrBK.ToString();

                case 18:
                    return Prp.BL_LQ_TypeFLG.ToString();

                case 19:
                    return Prp.BL_ShowFLG.ToString();

                case 20:
                    return Prp.AL_LogFileDir;

                case 21:
                    return Prp.AL_LogFileLim.ToString();

                case 22:
                    return Prp.AL_UseLogFile.ToString();

                case 23:
                    return Prp.AL_LogLevel.ToString();

                case 24:
                    return Prp.AL_ShowLevel.ToString();

                case 25:
                    return Prp.AL_Form_Widht.ToString();

                case 26:
                    return Prp.AL_Form_Height.ToString();

                default:
                    return "";
            }
        }

        /// <summary>
        /// Inverse of LoadParVal: parses valstr into the Prp field at the same index. Int16, byte
        /// and Int32 Parse throw FormatException or OverflowException on bad text. bool.Parse
        /// accepts "True" or "false" in any case. An unknown index changes nothing.
        /// </summary>
        void SetCommonPar(int ind, string valstr)
        {
            switch (ind)
            {
                case 0:
                    Prp.SP_PortName = valstr;
                    return;
                case 1:
                    Prp.SP_BaudRate = valstr;
                    return;
                case 2:
                    Prp.SP_DataBits = valstr;
                    return;
                case 3:
                    Prp.SP_Parity = valstr;
                    return;
                case 4:
                    Prp.SP_StopBits = valstr;
                    return;


                case 5:
                    Prp.BLT_LeftPoz = Int16.Parse(valstr);
                    return;
                case 6:
                    Prp.BLT_TopPoz = Int16.Parse(valstr);
                    return;
                case 7:
                    Prp.BLT_VertPozRdBK = Int16.Parse(valstr);
                    return;
                case 8:
                    Prp.BLT_HorPozRdBK = Int16.Parse(valstr);
                    return;
                case 9:
                    Prp.BLT_VertPozPrBK = Int16.Parse(valstr);
                    return;
                case 10:
                    Prp.BLT_HorPozPrBK = Int16.Parse(valstr);
                    return;
                case 11:
                    Prp.BL_VertPozFindRF = Int16.Parse(valstr);
                    return;

                case 12:
                    Prp.BLK_LeftPoz = Int16.Parse(valstr);
                    return;
                case 13:
                    Prp.BLK_TopPoz = Int16.Parse(valstr);
                    return;
                case 14:
                    Prp.BLK_VertPozPrBK = Int16.Parse(valstr);
                    return;
                case 15:
                    Prp.BLK_HorPozRdBK = Int16.Parse(valstr);
                    return;
                case 16:
                    Prp.BLK_VertPozRdBK = Int16.Parse(valstr);
                    return;
                case 17:
                    Prp.BLK_HorPozPrBK = Int16.Parse(valstr);
                    return;

                case 18:
                    Prp.BL_LQ_TypeFLG = bool.Parse(valstr);
                    return;

                case 19:
                    Prp.BL_ShowFLG = bool.Parse(valstr);
                    return;

                case 20:
                    Prp.AL_LogFileDir = valstr;
                    return;

                case 21:
                    Prp.AL_LogFileLim = Int16.Parse(valstr);
                    return;

                case 22:
                    Prp.AL_UseLogFile = bool.Parse(valstr);
                    return;

                case 23:
                    Prp.AL_LogLevel = byte.Parse(valstr);
                    return;

                case 24:
                    Prp.AL_ShowLevel = byte.Parse(valstr);
                    return;

                case 25:
                    Prp.AL_Form_Widht = Int32.Parse(valstr);
                    return;

                case 26:
                    Prp.AL_Form_Height = Int32.Parse(valstr);
                    return;


                default:
                    return;
            }
        }

        /// <summary>
        /// Saves Prp through its own SavePar, then updates the AllUsersPAR entries, then logs the
        /// save.
        /// </summary>
        public void SaveSeting_toDisk()
        {
            Prp.SavePar();
            SaveAllUsers_Setting();
            FrmAlert.DPC_I("Сохранение параметров на ДИСК");
        }

        /// <summary>
        /// Refreshes the checkmarks from the file, then writes current Prp values for the checked
        /// items. Only keys already present are updated, and unlike CreateAllUsersIni the file is
        /// not deleted. LoadAllUsersIni runs before the detach because it has its own detach and
        /// reattach pair; calling it after would leave the handler attached twice.
        /// </summary>
        public void SaveAllUsers_Setting()
        {
            try
            {
                LoadAllUsersIni();

                string key;
                string val;
                string sec = "AllUsersPAR";
                checkedListBox1.SelectedIndexChanged -= new System.EventHandler(checkedListBox1_SelectedIndexChanged); 
                foreach (int i in checkedListBox1.CheckedIndices)
                {
                    checkedListBox1.SelectedIndex = i;
                    key = checkedListBox1.SelectedItem.ToString();

                    val = LoadParVal(i);

                    cfg.Write(sec, key, val);
                }

                label_Answer.Text = "SaveAllUsers Setting  OK";

            }
            catch (Exception er)
            {
                label_Answer.Text = "SaveAllUsers Setting  Exception - " + er.Message;
 
            }
            finally
            {
                // The finally block restores the handler even when a write throws.
                checkedListBox1.SelectedIndexChanged += new System.EventHandler(checkedListBox1_SelectedIndexChanged); 
            }
        }

        /// <summary>
        /// Checks the items whose keys exist in the file, then reads each checked key and parses it
        /// into Prp through SetCommonPar. A parse or read failure ends the loop, so earlier items
        /// are already applied and later ones are not, and the message goes to label_Answer.
        /// </summary>
        public void LoadAllUsers_Setting()
        {
            try
            {
                LoadAllUsersIni();

                string key;
                string sec = "AllUsersPAR";
                checkedListBox1.SelectedIndexChanged -= new System.EventHandler(checkedListBox1_SelectedIndexChanged); 
                foreach (int i in checkedListBox1.CheckedIndices)
                {
                    checkedListBox1.SelectedIndex = i;
                    key = checkedListBox1.SelectedItem.ToString();

                    SetCommonPar(i, cfg.Read(sec, key));
                    LoadParVal(i);
                }

                label_Answer.Text = "LoadAllUsers Setting  OK";

            }
            catch (Exception er)
            {
                label_Answer.Text = "LoadAllUsers Setting  Exception - " + er.Message;

            }
            finally
            {
                checkedListBox1.SelectedIndexChanged += new System.EventHandler(checkedListBox1_SelectedIndexChanged); 
            }
        }

        /// <summary>
        /// Syncs checkmarks with the file: each item is unchecked, then checked again only if its
        /// key exists under AllUsersPAR. The last item stays selected, and textBox_Key shows its
        /// key.
        /// </summary>
        void LoadAllUsersIni()
        {
            try
            {
                textBox_Section.Text = "AllUsersPAR";

                checkedListBox1.SelectedIndexChanged -= new System.EventHandler(checkedListBox1_SelectedIndexChanged);
                string txtKey;

                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    checkedListBox1.SelectedIndex = i;
                    checkedListBox1.SetItemChecked(i, false);

                    txtKey = checkedListBox1.SelectedItem.ToString();
                    textBox_Key.Text = txtKey;

                    if (cfg.KeyExists(textBox_Section.Text, txtKey) == true)
                    {
                        checkedListBox1.SetItemChecked(i, true);
                    }
                }

                label_Answer.Text = "AllUsers.ini Loaded OK";

            }
            catch (Exception er)
            {
                label_Answer.Text = "Load_Tab  Exception - " + er.Message;
                FrmAlert.DPC_E("Load_Tab  Exception - " + er.Message);
            }
            checkedListBox1.SelectedIndexChanged += new System.EventHandler(checkedListBox1_SelectedIndexChanged);
        }

        /// <summary>
        /// Re-reads the checkmarks from the file without changing any Prp values.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            LoadAllUsersIni();
        }

        /// <summary>
        /// Unchecks every item without touching cfg; the handler is detached while the selection
        /// moves.
        /// </summary>
        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                checkedListBox1.SelectedIndexChanged -= new System.EventHandler(checkedListBox1_SelectedIndexChanged);
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    checkedListBox1.SelectedIndex = i;
                    checkedListBox1.SetItemChecked(i, false);
                }
            }
            catch (Exception er)
            {
                label_Answer.Text = "clearAll Exception - " + er.Message;
                FrmAlert.DPC_E("clearAll Exception - " + er.Message);
            }
            checkedListBox1.SelectedIndexChanged += new System.EventHandler(checkedListBox1_SelectedIndexChanged);
        }

        /// <summary>
        /// Checks every item without touching cfg; the handler is detached while the selection
        /// moves.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                checkedListBox1.SelectedIndexChanged -= new System.EventHandler(checkedListBox1_SelectedIndexChanged);
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    checkedListBox1.SelectedIndex = i;
                    checkedListBox1.SetItemChecked(i, true);
                }
            }
            catch (Exception er)
            {
                label_Answer.Text = "clearAll Exception - " + er.Message;
                FrmAlert.DPC_E("clearAll Exception - " + er.Message);
            }
            checkedListBox1.SelectedIndexChanged += new System.EventHandler(checkedListBox1_SelectedIndexChanged);
        }

        /// <summary>
        /// Same as button_CreateTab_Click: rebuilds the file from the checked items.
        /// </summary>
        private void saveTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateAllUsersIni();
        }

        private void button_LoadSetting_Click(object sender, EventArgs e)
        {
            LoadAllUsers_Setting();
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion






        /// <summary>
        /// Sets EnableExecSM_FLG, then replaces TestClr.cmd in ExDir with a new file holding the
        /// bytes of SqCmd_Instr0. File.Delete does not throw when the file is absent, and
        /// File.Create would overwrite it anyway.
        /// </summary>
        private void button_CmdTst_Click(object sender, EventArgs e)
        {
            File.Delete(Path.Combine(ExDir, "TestClr.cmd"));

            EnableExecSM_FLG = true;

            FileStream fs = File.Create(Path.Combine(ExDir, "TestClr.cmd"));
            fs.Write(SqCmd_Instr0, 0, SqCmd_Instr0.Length);
            Thread.Sleep(10);
            fs.Close();

        }

        /// <summary>
        /// Same saving steps as SaveSeting_toDisk, without the log entry.
        /// </summary>
        private void saveSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Prp.SavePar();
            SaveAllUsers_Setting();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-generated disposal: releases the components container before the base form
            // disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
