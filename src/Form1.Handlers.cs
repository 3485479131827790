/*
 * Handles the menu, timer and control events of the main form, which sends printer and reader
 * commands over a serial port and edits saved position and port settings. Menu items swap one tab
 * page into tabControl1 and show it. On those pages, Save buttons commit values through SavePAR_*
 * methods, Prp and SaveSeting_toDisk, while Cancel buttons only hide the tab control. Edit
 * handlers paint a changed control yellow and enable the Save button of its group. Command buttons
 * share one cycle: fill Par, call a PR_ or RF_ method, read the reply buffer AwB and the text
 * AnswerTxt, and show the result on label_Answer. timer1_Tick polls the port, performs deferred
 * saves and counts down the command timeouts.
 */
using System;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Windows.Forms;

namespace TALTEVIO
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// The Checked state of the menu item acts as the port-open switch: a checked item closes
		/// the port and an unchecked one opens it.
		/// </summary>
		private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (OpenToolStripMenuItem.Checked)
			{
				CloseSerialPort();
			}
			else
			{
				OpenSerialPort();
			}
			// Shows the last reply from the open or close as hex bytes AwB[0..AwB_Length) followed
			// by AnswerTxt, before SetControl_SerialPort refreshes the controls for the new port
			// state.
			label_Answer.Text = BufToHEX(AwB, 0, AwB_Length) + " - " + AnswerTxt;
			SetControl_SerialPort();
		}

		private void portSettingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Removes every tab page so that only the port settings page is visible, then loads
			// its values with LoadPAR before the tab control is shown.
			tabControl1.Controls.Clear();
			tabControl1.Controls.Add(tabPage4);
			SelectedItem = 3;
			LoadPAR();
			tabControl1.Visible = true;
		}

		private void rFIDToolStripMenuItem_Click(object sender, EventArgs e)
		{
			tabControl1.Controls.Clear();
			tabControl1.Controls.Add(tabPage14);
			// Matches the currently selected inner tab without waiting for a change event. Index 0
			// forces SP_Mode to 1 before opening the port, index 1 opens the reader mode, and
			// index 2 only loads the user list. Any other index opens nothing.
			switch (tabControl4.SelectedIndex)
			{
			case 0:
				Prp.SP_Mode = 1;
				OpenSerialPort();
				break;
			case 1:
				OpenSP_RfMode();
				break;
			case 2:
				LoadAllUsersIni();
				break;
			}
			tabControl1.Visible = true;
		}

		/// <summary>
		/// Runs on each timer tick. TO_PrCmd, TO_Ready, TO_RfCmd and TO_Blinc are tick counters: a
		/// positive value drops by one per tick, reaching zero acts once, and zero or below means
		/// the counter is idle.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			// Polls the port before any counter is checked, so replies read on this tick are
			// handled before a timeout can fire.
			SP_Poll();
			if (SaveAlertFL)
			{
				// The flag is cleared before the save, so each request set elsewhere produces
				// exactly one disk write on the next tick.
				SaveAlertFL = false;
				SaveSeting_toDisk();
			}
			if (TO_PrCmd > 0)
			{
				if (--TO_PrCmd == 0)
				{
					FrmAlert.DPC_E("Таймаут выполнения команы адаптером");
				}
			}
			if (TO_Ready > 0)
			{
				// A readiness timeout also closes the serial port, unlike the two command
				// timeouts, which only raise an alert.
				if (--TO_Ready == 0)
				{
					FrmAlert.DPC_E("Таймаут ожидания готовности принтера");
					CloseSerialPort();
				}
			}
			if (TO_RfCmd > 0)
			{
				if (--TO_RfCmd == 0)
				{
					FrmAlert.DPC_E("Таймаут выполнения команы считывателем");
				}
			}
			// No later block depends on this early return, because the blink counter is the last
			// thing checked.
			if (TO_Blinc <= 0)
			{
				return;
			}
			if (--TO_Blinc == 0)
			{
				// When service mode is off the counter stays at zero, so blinking stops until
				// something sets TO_Blinc again.
				if (!ServiceMode_FLG)
				{
					return;
				}
				// Alternates the status label between two shades and re-arms the counter with 4,
				// so the colour flips once every four ticks while service mode is on.
				if (label_PrStatus.BackColor == System.Drawing.Color.LightSalmon)
				{
					label_PrStatus.BackColor = System.Drawing.Color.Salmon;
				}
				else
				{
					label_PrStatus.BackColor = System.Drawing.Color.LightSalmon;
				}
				TO_Blinc = 4;
			}
		}

		/// <summary>
		/// The edit handlers below share one rule: a changed control turns yellow as an unsaved
		/// mark, and the Save button of its group is enabled. BLT controls enable B_SaveTrb, BLK
		/// position controls enable B_SaveKor, RdBK controls enable B_SaveRBK_Trb or B_SaveRBK_Kor,
		/// and the RF controls enable B_SaveRF.
		/// </summary>
		private void NUD_BLT_LeftPoz_ValueChanged(object sender, EventArgs e)
		{
			NUD_BLT_LeftPoz.BackColor = System.Drawing.Color.Yellow;
			B_SaveTrb.Enabled = true;
		}

		private void NUD_BLT_TopPoz_ValueChanged(object sender, EventArgs e)
		{
			NUD_BLT_TopPoz.BackColor = System.Drawing.Color.Yellow;
			B_SaveTrb.Enabled = true;
		}

		private void NUD_BLT_HorPozPrBK_ValueChanged(object sender, EventArgs e)
		{
			NUD_BLT_HorPozPrBK.BackColor = System.Drawing.Color.Yellow;
			B_SaveTrb.Enabled = true;
		}

		private void NUD_BLT_VertPozPrBK_ValueChanged(object sender, EventArgs e)
		{
			NUD_BLT_VertPozPrBK.BackColor = System.Drawing.Color.Yellow;
			B_SaveTrb.Enabled = true;
		}

		private void CmBx_BLT_TopPoz_SelectedIndexChanged(object sender, EventArgs e)
		{
			CmBx_BLT_TopPoz.BackColor = System.Drawing.Color.Yellow;
			B_SaveTrb.Enabled = true;
			// Moves focus off the combo box once a value is picked, onto the Cancel button of the
			// same page.
			B_CancelTrb.Focus();
		}

		/// <summary>
		/// Closing the drop-down without a new selection also moves focus to Cancel, so both ways
		/// of leaving the list end in the same place.
		/// </summary>
		private void CmBx_BLT_TopPoz_DropDownClosed(object sender, EventArgs e)
		{
			B_CancelTrb.Focus();
		}

		private void CmBx_BLT_VertPozPrBK_SelectedIndexChanged(object sender, EventArgs e)
		{
			CmBx_BLT_VertPozPrBK.BackColor = System.Drawing.Color.Yellow;
			B_SaveTrb.Enabled = true;
			B_CancelTrb.Focus();
		}

		private void CmBx_BLT_VertPozPrBK_DropDownClosed(object sender, EventArgs e)
		{
			B_CancelTrb.Focus();
		}

		private void NUD_BLK_LeftPoz_ValueChanged(object sender, EventArgs e)
		{
			NUD_BLK_LeftPoz.BackColor = System.Drawing.Color.Yellow;
			B_SaveKor.Enabled = true;
		}

		private void NUD_BLK_TopPoz_ValueChanged(object sender, EventArgs e)
		{
			NUD_BLK_TopPoz.BackColor = System.Drawing.Color.Yellow;
			B_SaveKor.Enabled = true;
		}

		private void NUD_BLK_HorPozPrBK_ValueChanged(object sender, EventArgs e)
		{
			NUD_BLK_HorPozPrBK.BackColor = System.Drawing.Color.Yellow;
			B_SaveKor.Enabled = true;
		}

		private void NUD_BLK_VertPozPrBK_ValueChanged(object sender, EventArgs e)
		{
			NUD_BLK_VertPozPrBK.BackColor = System.Drawing.Color.Yellow;
			B_SaveKor.Enabled = true;
		}

		private void NUD_BLK_HorPozRdBK_ValueChanged(object sender, EventArgs e)
		{
			NUD_BLK_HorPozRdBK.BackColor = System.Drawing.Color.Yellow;
			B_SaveRBK_Kor.Enabled = true;
		}

		private void NUD_BLK_VertPozRdBK_ValueChanged(object sender, EventArgs e)
		{
			NUD_BLK_VertPozRdBK.BackColor = System.Drawing.Color.Yellow;
			B_SaveRBK_Kor.Enabled = true;
		}

		private void CmBx_BLK_TopPoz_SelectedIndexChanged(object sender, EventArgs e)
		{
			CmBx_BLK_TopPoz.BackColor = System.Drawing.Color.Yellow;
			B_SaveKor.Enabled = true;
			B_CancelKor.Focus();
		}

		private void CmBx_BLK_TopPoz_DropDownClosed(object sender, EventArgs e)
		{
			B_CancelKor.Focus();
		}

		private void CmBx_BLK_VertPozPrBK_SelectedIndexChanged(object sender, EventArgs e)
		{
			CmBx_BLK_VertPozPrBK.BackColor = System.Drawing.Color.Yellow;
			B_SaveKor.Enabled = true;
			B_CancelKor.Focus();
		}

		private void CmBx_BLK_VertPozPrBK_DropDownClosed(object sender, EventArgs e)
		{
			B_CancelKor.Focus();
		}

		private void CmBx_BLK_VertPozRdBK_SelectedIndexChanged(object sender, EventArgs e)
		{
			CmBx_BLK_VertPozRdBK.BackColor = System.Drawing.Color.Yellow;
			B_SaveRBK_Kor.Enabled = true;
			B_CancelRBK_Kor.Focus();
		}

		private void CmBx_BLK_VertPozRdBK_DropDownClosed(object sender, EventArgs e)
		{
			B_CancelRBK_Kor.Focus();
		}

		private void NUD_BL_VertPozFindRF_ValueChanged(object sender, EventArgs e)
		{
			NUD_BL_VertPozFindRF.BackColor = System.Drawing.Color.Yellow;
			B_SaveRF.Enabled = true;
		}

		private void CmBx_BL_VertPozFindRF_SelectedIndexChanged(object sender, EventArgs e)
		{
			CmBx_BL_VertPozFindRF.BackColor = System.Drawing.Color.Yellow;
			B_CancelRF.Focus();
			B_SaveRF.Enabled = true;
		}

		private void CmBx_BL_VertPozFindRF_DropDownClosed(object sender, EventArgs e)
		{
			B_CancelRF.Focus();
		}

		private void NUD_BLT_HorPozRdBK_ValueChanged(object sender, EventArgs e)
		{
			NUD_BLT_HorPozRdBK.BackColor = System.Drawing.Color.Yellow;
			B_SaveRBK_Trb.Enabled = true;
		}

		private void NUD_BLT_VertPozRdBK_ValueChanged(object sender, EventArgs e)
		{
			NUD_BLT_VertPozRdBK.BackColor = System.Drawing.Color.Yellow;
			B_SaveRBK_Trb.Enabled = true;
		}

		private void CmBx_BLT_VertPozRdBK_SelectedIndexChanged(object sender, EventArgs e)
		{
			CmBx_BLT_VertPozRdBK.BackColor = System.Drawing.Color.Yellow;
			B_SaveRBK_Trb.Enabled = true;
			B_CancelRBK_Trb.Focus();
		}

		private void CmBx_BLT_VertPozRdBK_DropDownClosed(object sender, EventArgs e)
		{
			B_CancelRBK_Trb.Focus();
		}

		/// <summary>
		/// Only marks the control yellow; no Save button is enabled by this edit.
		/// </summary>
		private void NUD_tFndBarVertPoz_ValueChanged(object sender, EventArgs e)
		{
			NUD_tFndBarVertPoz.BackColor = System.Drawing.Color.Yellow;
		}

		private void CmBx_tFndBarVertPoz_SelectedIndexChanged(object sender, EventArgs e)
		{
			CmBx_tFndBarVertPoz.BackColor = System.Drawing.Color.Yellow;
			B_CancelRBK_Trb.Focus();
		}

		private void CmBx_tFndBarVertPoz_DropDownClosed(object sender, EventArgs e)
		{
			B_CancelRBK_Trb.Focus();
		}

		/// <summary>
		/// Like NUD_tFndBarVertPoz, this only sets the yellow mark and enables no Save button.
		/// </summary>
		private void NUD_kFndBarVertPoz_ValueChanged(object sender, EventArgs e)
		{
			NUD_kFndBarVertPoz.BackColor = System.Drawing.Color.Yellow;
		}

		private void CmBx_kFndBarVertPoz_SelectedIndexChanged(object sender, EventArgs e)
		{
			CmBx_kFndBarVertPoz.BackColor = System.Drawing.Color.Yellow;
			B_CancelRBK_Kor.Focus();
		}

		private void CmBx_kFndBarVertPoz_DropDownClosed(object sender, EventArgs e)
		{
			B_CancelRBK_Kor.Focus();
		}

		/// <summary>
		/// The serial-port combo boxes below all enable B_SavePort and send focus to B_CancelPort.
		/// </summary>
		private void Cmbx_SP_Port_SelectedIndexChanged(object sender, EventArgs e)
		{
			Cmbx_SP_Port.BackColor = System.Drawing.Color.Yellow;
			B_CancelPort.Focus();
			B_SavePort.Enabled = true;
		}

		private void Cmbx_SP_Port_DropDownClosed(object sender, EventArgs e)
		{
			B_CancelPort.Focus();
		}

		private void Cmbx_SP_Rate_SelectedIndexChanged(object sender, EventArgs e)
		{
			Cmbx_SP_Rate.BackColor = System.Drawing.Color.Yellow;
			B_CancelPort.Focus();
			B_SavePort.Enabled = true;
		}

		private void Cmbx_SP_Rate_DropDownClosed(object sender, EventArgs e)
		{
			B_CancelPort.Focus();
		}

		private void Cmbx_SP_DataBits_SelectedIndexChanged(object sender, EventArgs e)
		{
			Cmbx_SP_DataBits.BackColor = System.Drawing.Color.Yellow;
			B_CancelPort.Focus();
			B_SavePort.Enabled = true;
		}

		private void Cmbx_SP_DataBits_DropDownClosed(object sender, EventArgs e)
		{
			B_CancelPort.Focus();
		}

		private void Cmbx_SP_Parity_SelectedIndexChanged(object sender, EventArgs e)
		{
			Cmbx_SP_Parity.BackColor = System.Drawing.Color.Yellow;
			B_CancelPort.Focus();
			B_SavePort.Enabled = true;
		}

		private void Cmbx_SP_Parity_DropDownClosed(object sender, EventArgs e)
		{
			B_CancelPort.Focus();
		}

		private void Cmbx_SP_StopBits_SelectedIndexChanged(object sender, EventArgs e)
		{
			Cmbx_SP_StopBits.BackColor = System.Drawing.Color.Yellow;
			B_CancelPort.Focus();
			B_SavePort.Enabled = true;
		}

		private void Cmbx_SP_StopBits_DropDownClosed(object sender, EventArgs e)
		{
			B_CancelPort.Focus();
		}

		private void Cmbx_SP_FlowCtrl_SelectedIndexChanged(object sender, EventArgs e)
		{
			Cmbx_SP_FlowCtrl.BackColor = System.Drawing.Color.Yellow;
			B_CancelPort.Focus();
			B_SavePort.Enabled = true;
		}

		private void Cmbx_SP_FlowCtrl_DropDownClosed(object sender, EventArgs e)
		{
			B_CancelPort.Focus();
		}

		private void Cmbx_SP_DTR_SelectedIndexChanged(object sender, EventArgs e)
		{
			Cmbx_SP_DTR.BackColor = System.Drawing.Color.Yellow;
			B_CancelPort.Focus();
			B_SavePort.Enabled = true;
		}

		private void Cmbx_SP_DTR_DropDownClosed(object sender, EventArgs e)
		{
			B_CancelPort.Focus();
		}

		private void Cmbx_SP_RTS_SelectedIndexChanged(object sender, EventArgs e)
		{
			Cmbx_SP_RTS.BackColor = System.Drawing.Color.Yellow;
			B_CancelPort.Focus();
			B_SavePort.Enabled = true;
		}

		private void Cmbx_SP_RTS_DropDownClosed(object sender, EventArgs e)
		{
			B_CancelPort.Focus();
		}

		private void Cmbx_SP_Mode_SelectedIndexChanged(object sender, EventArgs e)
		{
			Cmbx_SP_Mode.BackColor = System.Drawing.Color.Yellow;
			B_CancelPort.Focus();
			B_SavePort.Enabled = true;
		}

		private void Cmbx_SP_Mode_DropDownClosed(object sender, EventArgs e)
		{
			B_CancelPort.Focus();
		}

		/// <summary>
		/// The radio pairs below act only in the handler of the button that became checked, because
		/// the partner's CheckedChanged also fires when it is unchecked. The checked button turns
		/// yellow, its partner turns black, and B_Save_LQS is enabled.
		/// </summary>
		private void radioButton_LQ_ON_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton_LQ_ON.Checked)
			{
				radioButton_LQ_ON.ForeColor = System.Drawing.Color.Yellow;
				radioButton_DRAFT_ON.ForeColor = System.Drawing.Color.Black;
				B_Save_LQS.Enabled = true;
			}
		}

		private void radioButton_DRAFT_ON_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton_DRAFT_ON.Checked)
			{
				radioButton_DRAFT_ON.ForeColor = System.Drawing.Color.Yellow;
				radioButton_LQ_ON.ForeColor = System.Drawing.Color.Black;
				B_Save_LQS.Enabled = true;
			}
		}

		private void radioButton_ShowDial_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton_ShowDial.Checked)
			{
				radioButton_ShowDial.ForeColor = System.Drawing.Color.Yellow;
				radioButton_HideDial.ForeColor = System.Drawing.Color.Black;
				B_Save_LQS.Enabled = true;
			}
		}

		private void radioButton_HideDial_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton_HideDial.Checked)
			{
				radioButton_HideDial.ForeColor = System.Drawing.Color.Yellow;
				radioButton_ShowDial.ForeColor = System.Drawing.Color.Black;
				B_Save_LQS.Enabled = true;
			}
		}

		private void radioButton_Dos866_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton_Dos866.Checked)
			{
				radioButton_Dos866.ForeColor = System.Drawing.Color.Yellow;
				radioButton_Windows1251.ForeColor = System.Drawing.Color.Black;
				B_Save_LQS.Enabled = true;
			}
		}

		private void radioButton_Windows1251_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton_Windows1251.Checked)
			{
				radioButton_Windows1251.ForeColor = System.Drawing.Color.Yellow;
				radioButton_Dos866.ForeColor = System.Drawing.Color.Black;
				B_Save_LQS.Enabled = true;
			}
		}

		private void radioButton_BitSyncON_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton_BitSyncON.Checked)
			{
				radioButton_BitSyncON.ForeColor = System.Drawing.Color.Yellow;
				radioButton_BitSyncOFF.ForeColor = System.Drawing.Color.Black;
				B_Save_LQS.Enabled = true;
			}
		}

		private void radioButton_BitSyncOFF_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton_BitSyncOFF.Checked)
			{
				radioButton_BitSyncOFF.ForeColor = System.Drawing.Color.Yellow;
				radioButton_BitSyncON.ForeColor = System.Drawing.Color.Black;
				B_Save_LQS.Enabled = true;
			}
		}

		private void tabControl4_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Logs every index change through the error channel before acting on it.
			FrmAlert.DPC_E("SelectedIndex - " + tabControl4.SelectedIndex);
			switch (tabControl4.SelectedIndex)
			{
			// Index 0 forces SP_Mode to 1 before opening the port, and index 1 opens the reader
			// mode. Index 2 does nothing here, unlike the RFID menu handler. Any other value, such
			// as -1 when no tab is selected, is only shown on the label.
			case 0:
				Prp.SP_Mode = 1;
				OpenSerialPort();
				break;
			case 1:
				OpenSP_RfMode();
				break;
			case 2:
				break;
			default:
				label_Answer.Text = "SelectedIndex - " + tabControl4.SelectedIndex;
				break;
			}
		}

		private void Cmbx_B_SelAbsPoz_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Fills the absolute-position boxes from a stored pair picked by the combo index.
			// Stored values are in tenths, so BLK_TopPoz 125 shows as 12.5. An index outside 0..8,
			// such as -1, leaves both at 0.
			short vert = 0;
			short left = 0;
			switch (Cmbx_B_SelAbsPoz.SelectedIndex)
			{
			case 0:
				vert = 0;
				left = 0;
				break;
			case 1:
				vert = Prp.BLK_TopPoz;
				left = Prp.BLK_LeftPoz;
				break;
			case 2:
				vert = Prp.BLK_VertPozPrBK;
				left = Prp.BLK_HorPozPrBK;
				break;
			case 3:
				vert = Prp.BLK_VertPozRdBK;
				left = Prp.BLK_HorPozRdBK;
				break;
			case 4:
				vert = Prp.BLT_TopPoz;
				left = Prp.BLT_LeftPoz;
				break;
			case 5:
				vert = Prp.BLT_VertPozPrBK;
				left = Prp.BLT_HorPozPrBK;
				break;
			case 6:
				vert = Prp.BLT_VertPozRdBK;
				left = Prp.BLT_HorPozRdBK;
				break;
			case 7:
				// The stored find position is shifted by 1300, so 1500 gives 200 and shows as
				// 20.0.
				vert = (short)(Prp.BL_VertPozFindRF - 1300);
				left = 0;
				break;
			case 8:
				vert = -22;
				left = 0;
				break;
			}
			// Assigning Value outside a NumericUpDown's Minimum..Maximum throws
			// ArgumentOutOfRangeException, so the stored values must fit the box ranges. The
			// horizontal value goes both to the absolute box and to the left-position box.
			NUD_AbsPozVert.Value = vert / 10m;
			NUD_AbsPozLeft.Value = left / 10m;
			NUD_B_PR_LeftPoz.Value = left / 10m;
		}

		private void B_PR_ReadBAR_Click(object sender, EventArgs e)
		{
			// Each command button disables itself for the whole call and re-enables itself at the
			// end, so it cannot be clicked twice during one exchange.
			B_PR_ReadBAR.Enabled = false;
			label_Answer.Text = "PR_ReadBAR       ";
			// Picks one of four single-character codes by combo index; any index above 2, or -1
			// with nothing selected, falls to the last code. The same choice appears in
			// B_PR_PrintBAR_Click and B_PR_Print_Click.
			switch (Cmbx_B_PR_Print.SelectedIndex)
			{
			case 0:
				Par[0] = "\x0080";
				break;
			case 1:
				Par[0] = "\x0081";
				break;
			case 2:
				Par[0] = "\x0082";
				break;
			default:
				Par[0] = "\x0083";
				break;
			}
			PR_ReadBAR();
			// There is no AwB[0] check here, so the label shows AnswerTxt exactly as PR_ReadBAR
			// left it.
			FrmAlert.DPC("Answer - " + BufToHEX(AwB, 0, AwB_Length));
			label_Answer.Text += AnswerTxt;
			B_PR_ReadBAR.Enabled = true;
		}

		private void b_PR_PrintBAR_AP_Click(object sender, EventArgs e)
		{
			b_PR_PrintBAR_AP.Enabled = false;
			label_Answer.Text = "PR_PrintBAR_AP    ";
			// The barcode content is taken raw from the text box as the only argument.
			Par[0] = textBox_PrBar.Text;
			PR_BARprint();
			FrmAlert.DPC("Answer - " + BufToHEX(AwB, 0, AwB_Length));
			// A zero first reply byte counts as success and replaces the command's own text with a
			// fixed OK message; any other value keeps the text set by the command.
			if (AwB[0] == 0)
			{
				AnswerTxt = "OK - ШТРИХ код отпечатан";
			}
			label_Answer.Text += AnswerTxt;
			b_PR_PrintBAR_AP.Enabled = true;
		}

		private void B_PR_PrintBAR_Click(object sender, EventArgs e)
		{
			B_PR_PrintBAR.Enabled = false;
			label_Answer.Text = "PR_PrintBAR       ";
			switch (Cmbx_B_PR_Print.SelectedIndex)
			{
			case 0:
				Par[0] = "\x0080";
				break;
			case 1:
				Par[0] = "\x0081";
				break;
			case 2:
				Par[0] = "\x0082";
				break;
			default:
				Par[0] = "\x0083";
				break;
			}
			PR_PrintBAR();
			FrmAlert.DPC("Answer - " + BufToHEX(AwB, 0, AwB_Length));
			if (AwB[0] == 0)
			{
				AnswerTxt = "OK - ШТРИХ код отпечатан";
			}
			label_Answer.Text += AnswerTxt;
			B_PR_PrintBAR.Enabled = true;
		}

		private void B_PR_ReadST_Click(object sender, EventArgs e)
		{
			B_PR_ReadST.Enabled = false;
			label_Answer.Text = "PR_RealST       ";
			PR_RealSt();
			FrmAlert.DPC("Answer - " + BufToHEX(AwB, 0, AwB_Length));
			label_Answer.Text += AnswerTxt;
			AnswerTxt = "OK - " + AwB[0].ToString("X2");
			B_PR_ReadST.Enabled = true;
		}

		private void B_Pr_Clear_Click(object sender, EventArgs e)
		{
			B_Pr_Clear.Enabled = false;
			label_Answer.Text = "PR_Clear       ";
			// PR_Clear is wrapped by FrmAlert.StartT and StopT, as are PR_LoadD and Pr_LisLen
			// below.
			FrmAlert.StartT();
			PR_Clear();
			FrmAlert.StopT();
			FrmAlert.DPC("Answer - " + BufToHEX(AwB, 0, AwB_Length));
			if (AwB[0] == 0)
			{
				AnswerTxt = "OK - Принтер сброшен ";
			}
			label_Answer.Text += AnswerTxt;
			B_Pr_Clear.Enabled = true;
		}

		private void B_PR_RqStatus_Click(object sender, EventArgs e)
		{
			B_PR_RqStatus.Enabled = false;
			label_Answer.Text = "PR_RqStat      ";
			PR_RqStat();
			FrmAlert.DPC("Answer - " + BufToHEX(AwB, 0, AwB_Length));
			label_Answer.Text += AnswerTxt;
			B_PR_RqStatus.Enabled = true;
		}

		private void B_PR_LeftPoz_Click(object sender, EventArgs e)
		{
			B_PR_LeftPoz.Enabled = false;
			// Converts the displayed value to tenths and pads it to three digits: 12.5 becomes
			// "125" and 3.0 becomes "030".
			Par[0] = (NUD_B_PR_LeftPoz.Value * 10m).ToString("000");
			label_Answer.Text = "PR_LeftPoz      ";
			PR_LeftPoz();
			FrmAlert.DPC("Answer - " + BufToHEX(AwB, 0, AwB_Length));
			if (AwB[0] == 0)
			{
				AnswerTxt = "OK - Позиция установлена ";
			}
			label_Answer.Text += AnswerTxt;
			B_PR_LeftPoz.Enabled = true;
		}

		private void B_PR_AbsPoz_Click(object sender, EventArgs e)
		{
			B_PR_AbsPoz.Enabled = false;
			// The vertical value is padded to four digits and the left value to three, so 12.5 and
			// 3.0 are sent as "0125" and "030".
			Par[0] = (NUD_AbsPozVert.Value * 10m).ToString("0000");
			Par[1] = (NUD_AbsPozLeft.Value * 10m).ToString("000");
			label_Answer.Text = "PR_AbsPoz      ";
			PR_AbsPoz();
			FrmAlert.DPC("Answer - " + BufToHEX(AwB, 0, AwB_Length));
			if (AwB[0] == 0)
			{
				AnswerTxt = "OK - Позиция установлена ";
			}
			label_Answer.Text += AnswerTxt;
			B_PR_AbsPoz.Enabled = true;
		}

		private void B_PR_LoadD_Click(object sender, EventArgs e)
		{
			B_PR_LoadD.Enabled = false;
			label_Answer.Text = "PR_LoadD       ";
			// The cast drops any fraction of the box value, and LoadTO is set before PR_LoadD
			// runs.
			Prp.LoadTO = (int)NUD_LoadTO.Value;
			FrmAlert.StartT();
			PR_LoadD();
			FrmAlert.DPC("Answer - " + BufToHEX(AwB, 0, AwB_Length));
			FrmAlert.StopT();
			if (AwB[0] == 0)
			{
				// On success, the sheet length is reported only when OldAdpVer_FLG is clear. It is
				// converted from LisLen by the same scaling as in B_PR_LisLen_Click, so 1000 gives
				// 254000 / 240 = 1058 in integer division, shown as 105.8.
				if (OldAdpVer_FLG)
				{
					AnswerTxt = "OK - Загружен лист. Длина листа не определена.";
				}
				else
				{
					AnswerTxt = "OK - Загружен лист " + (LisLen * 254 / 240 / 10f).ToString("F1") + "мм";
				}
			}
			label_Answer.Text += AnswerTxt;
			B_PR_LoadD.Enabled = true;
		}

		private void B_PR_DocPrint_Click(object sender, EventArgs e)
		{
			B_PR_DocPrint.Enabled = false;
			label_Answer.Text = "PR_LoadD       ";
			PR_DocPrint();
			FrmAlert.DPC("Answer - " + BufToHEX(AwB, 0, AwB_Length));
			if (AwB[0] == 0)
			{
				AnswerTxt = "OK - Документ отпечатан";
			}
			label_Answer.Text += AnswerTxt;
			B_PR_DocPrint.Enabled = true;
		}

		private void B_PR_Print_Click(object sender, EventArgs e)
		{
			B_PR_Print.Enabled = false;
			switch (Cmbx_B_PR_Print.SelectedIndex)
			{
			case 0:
				Par[0] = "\x0080";
				break;
			case 1:
				Par[0] = "\x0081";
				break;
			case 2:
				Par[0] = "\x0082";
				break;
			default:
				Par[0] = "\x0083";
				break;
			}
			label_Answer.Text = "PR_PrintD      ";
			PR_PrintD();
			FrmAlert.DPC("Answer - " + BufToHEX(AwB, 0, AwB_Length));
			if (AwB[0] == 0)
			{
				AnswerTxt = "OK - Печать завершена";
			}
			label_Answer.Text += AnswerTxt;
			B_PR_Print.Enabled = true;
		}

		private void B_PR_LisLen_Click(object sender, EventArgs e)
		{
			B_PR_LisLen.Enabled = false;
			label_Answer.Text = "PR_LisLen       ";
			FrmAlert.StartT();
			// A negative length means no sheet and keeps the error text; zero or more builds the
			// OK text.
			int len = Pr_LisLen();
			FrmAlert.DPC("Answer - " + BufToHEX(AwB, 0, AwB_Length));
			FrmAlert.StopT();
			AnswerTxt = "ERROR - Нет листа";
			if (len >= 0)
			{
				// The same scaling, e.g. 2400 gives 254.0.
				AnswerTxt = "OK - Длина листа " + len + " точек  " + (len * 254 / 240 / 10f).ToString("F1") + " мм";
				// The old-adapter flag overrides the computed text, yet LisLen below still stores
				// the measured value, negative ones included.
				if (OldAdpVer_FLG)
				{
					AnswerTxt = "OK - Длина листа не определена";
				}
			}
			LisLen = len;
			label_Answer.Text += AnswerTxt;
			// The stored length is updated before DispPrStatus runs, so the status display sees
			// the new value.
			DispPrStatus();
			B_PR_LisLen.Enabled = true;
		}

		private void B_RF_Send_Click(object sender, EventArgs e)
		{
			B_RF_Send.Enabled = false;
			label_Answer.Text = "SEND Command       ";
			AnswerTxt = "";
			try
			{
				System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(comboBox_Send.Text);
				// Normalises the typed hex. Spaces are removed, and an odd-length string gets a
				// "0" inserted before its last character, so "A1 B" becomes "A10B".
				// SoapHexBinary.Parse throws on any non-hex character, which lands in the catch
				// block.
				stringBuilder.Replace(" ", "");
				if (stringBuilder.Length % 2 != 0)
				{
					stringBuilder.Insert(stringBuilder.Length - 1, "0");
				}
				byte[] value = SoapHexBinary.Parse(stringBuilder.ToString()).Value;
				// Rewrites the text as spaced upper-case pairs with a trailing space, such as "A1
				// 0B ". The history check below compares this exact form, so the same bytes typed
				// differently are stored once.
				stringBuilder.Remove(0, stringBuilder.Length);
				for (int i = 0; i < value.Length; i++)
				{
					stringBuilder.Append(value[i].ToString("X2") + " ");
				}
				comboBox_Send.Text = stringBuilder.ToString();
				if (!comboBox_Send.Items.Contains(comboBox_Send.Text))
				{
					comboBox_Send.Items.Add(comboBox_Send.Text);
				}
				// RF_CommandOut is passed 1000 and the parsed bytes by reference. An RF_Status of
				// 0 counts as success; both outcomes append the first AnswLen bytes of AnswerKadr
				// as hex to the end of textBox_Send.
				RF_CommandOut(1000, ref value);
				if (RF_Status == 0)
				{
					FrmAlert.DPC_I("RF_Status - " + RF_Status.ToString("X2"));
					AnswerTxt = "OK - " + RF_Status.ToString("X2") + "  " + AnswerTxt;
					string hex = "";
					for (int j = 0; j < AnswLen; j++)
					{
						hex = hex + " " + AnswerKadr[j].ToString("X2");
					}
					// Putting the caret at the end and setting SelectedText appends the line
					// without replacing the existing log.
					textBox_Send.SelectionStart = textBox_Send.Text.Length;
					textBox_Send.SelectedText = hex + "\r\n";
				}
				else
				{
					FrmAlert.DPC_E("RF_Status - " + RF_Status.ToString("X2"));
					AnswerTxt = "ERROR - " + RF_Status.ToString("X2") + "  " + AnswerTxt;
					string hex = "";
					for (int k = 0; k < AnswLen; k++)
					{
						hex = hex + " " + AnswerKadr[k].ToString("X2");
					}
					textBox_Send.SelectionStart = textBox_Send.Text.Length;
					textBox_Send.SelectedText = hex + "\r\n";
				}
				label_Answer.Text += AnswerTxt;
				B_RF_Send.Enabled = true;
			}
			catch (Exception ex)
			{
				FrmAlert.DPC_E("HexBinary Exception " + ex.Message);
				label_Answer.Text += "ERROR HEX";
				RF_Status = 133;
				B_RF_Send.Enabled = true;
			}
		}

		private void B_Save_LQS_Click(object sender, EventArgs e)
		{
			// Save handlers first copy the page values through their SavePAR_ method and, where
			// present, the matching Prp Save*_Setting, then write to disk with SaveSeting_toDisk
			// and hide the tab control.
			SavePAR_BL_LQS();
			SaveSeting_toDisk();
			tabControl1.Visible = false;
		}

		private void B_Cancel_LQS_Click(object sender, EventArgs e)
		{
			// Cancel only hides the tab control; edited values and their yellow marks stay on the
			// page.
			tabControl1.Visible = false;
		}

		private void B_SaveTrb_Click(object sender, EventArgs e)
		{
			SavePAR_BlankTrb();
			Prp.SaveBLT_Setting();
			SaveSeting_toDisk();
			tabControl1.Visible = false;
		}

		private void B_SetDefTrb_Click(object sender, EventArgs e)
		{
			// Set-default handlers only load default values into the page; nothing is saved until
			// Save is clicked.
			LoadDefPAR_BlankTrb();
		}

		private void B_CancelTrb_Click(object sender, EventArgs e)
		{
			tabControl1.Visible = false;
		}

		private void B_SaveKor_Click(object sender, EventArgs e)
		{
			SavePAR_BlankKor();
			Prp.SaveBLK_Setting();
			SaveSeting_toDisk();
			tabControl1.Visible = false;
		}

		private void B_SetDefKor_Click(object sender, EventArgs e)
		{
			LoadDefPAR_BlankKor();
		}

		private void B_CancelKor_Click(object sender, EventArgs e)
		{
			tabControl1.Visible = false;
		}

		private void B_SaveRF_Click(object sender, EventArgs e)
		{
			SavePAR_PozRFID();
			Prp.SaveBLRF_Setting();
			SaveSeting_toDisk();
			tabControl1.Visible = false;
		}

		private void B_SetDefRF_Click(object sender, EventArgs e)
		{
			LoadDefPAR_BlankRF();
		}

		private void B_CancelRF_Click(object sender, EventArgs e)
		{
			tabControl1.Visible = false;
		}

		private void B_CancelRBK_Trb_Click(object sender, EventArgs e)
		{
			// The barcode-page Cancel buttons send PR_Clear to the printer before hiding, unlike
			// the other Cancel buttons.
			PR_Clear();
			tabControl1.Visible = false;
		}

		private void B_SetDefRBK_Trb_Click(object sender, EventArgs e)
		{
			LoadDefPAR_BarTrb();
		}

		private void B_SaveRBK_Trb_Click(object sender, EventArgs e)
		{
			SavePAR_BarTrb();
			Prp.SaveBarBLT_Setting();
			SaveSeting_toDisk();
			tabControl1.Visible = false;
		}

		private void B_CancelRBK_Kor_Click(object sender, EventArgs e)
		{
			PR_Clear();
			tabControl1.Visible = false;
		}

		private void B_SetDefRBK_Kor_Click(object sender, EventArgs e)
		{
			LoadDefPAR_BarKor();
		}

		private void B_SaveRBK_Kor_Click(object sender, EventArgs e)
		{
			SavePAR_BarKor();
			Prp.SaveBarBLK_Setting();
			SaveSeting_toDisk();
			tabControl1.Visible = false;
		}

		private void B_SavePort_Click(object sender, EventArgs e)
		{
			// Port settings go straight from SavePar_SerialPort to the disk write, with no Prp
			// Save*_Setting step as in the other pages.
			SavePar_SerialPort();
			SaveSeting_toDisk();
			tabControl1.Visible = false;
		}

		private void B_CancelPort_Click(object sender, EventArgs e)
		{
			tabControl1.Visible = false;
		}

		private void B_DefPortPrinter_Click(object sender, EventArgs e)
		{
			LoadDefParModePrint();
		}
	}
}
