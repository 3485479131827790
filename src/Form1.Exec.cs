/*
 * Turns one instruction file into one call on a printer or RFID handler and records the answer.
 * ExecCmd loads CmdBuf through OpenCmdFile, splits the parameters into the shared Par array, then
 * dispatches on the code byte. It leaves the answer bytes in AwB and the text in AnswerTxt, and
 * appends that text to label_Answer. The assembly attribute lets the test assembly reach internal
 * members.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("BlankPrinter.Tests")]

namespace TALTEVIO
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs the instruction file EXEC_FileName. Its first byte is the instruction code; the
        /// rest, one char per byte, is split at ';' into Par[0..5] (missing ones are ""). Code
        /// "0" leaves AbortFlg set, so NewInstr writes no answer. In service mode only the files
        /// the program writes itself (EnableExecSM_FLG) are run.
        /// </summary>
        private void ExecCmd()
        {
            // The read-error answer is set before OpenCmdFile, so a failed read leaves it as the
            // answer; on that path nothing is added to label_Answer.
            AbortFlg = false;
            SetAwB(0x0F); AddAwB(0xA2); AddAwB(0x04);
            AnswerTxt = "ERROR - Ошибка чтения файла запроса";
            if (!OpenCmdFile())
                return;
            if (ServiceMode_FLG && !EnableExecSM_FLG)
            {
                SetAwB(0x0F); AddAwB(0xA2); AddAwB(0x03);
                AnswerTxt = "ERROR - Сервисный режим, запрос не выполняется";
                label_Answer.Text += AnswerTxt;
                return;
            }
            // Cleared after the check, so one grant covers a single instruction only.
            EnableExecSM_FLG = false;
            // Each byte after the code byte becomes one char (0–255). For example, bytes
            // '7','a',';','1','2' give code '7', Par[0]="a", Par[1]="12" and empty Par[2..]; parts
            // past Par.Length are dropped.
            char[] c = new char[CmdBuf.Length - 1];
            for (int i = 1; i < CmdBuf.Length; i++)
                c[i - 1] = (char)CmdBuf[i];
            string[] p = new string(c).Split(';');
            for (int i = 0; i < Par.Length; i++)
                Par[i] = i < p.Length ? p[i] : "";
            // OK is the default answer and stays unless the called handler sets another.
            SetAwB(0x00);
            AnswerTxt = "OK";
            try
            {
                switch ((char)CmdBuf[0])
                {
                    case '0': AbortFlg = true; break;               // SqCmd_Instr0
                    case '1': PR_Clear(); break;                    // SqCmd_PrClear
                    case '2': PR_RqStat(); break;
                    case '3': PR_RealSt(); break;
                    case '4': PR_DecodErr(); break;
                    case '5': PR_LoadD(); break;
                    case '6': PR_LoadBlank(); break;
                    case '7': PR_Print(); break;
                    case '8': PR_PrintD(); break;
                    case '9': PR_DocPrint(); break;
                    case 'A': PR_LeftPoz(); break;
                    case 'B': PR_AbsPoz(); break;
                    case 'C': PR_PozRF(); break;
                    case 'D': PR_ReadBAR(); break;
                    case 'E': PR_PrintBAR(); break;
                    case 'F': PR_BARprint(); break;
                    case 'G': RF_Find(); break;
                    case 'H': Rf_ReadBlock(); break;
                    case 'I': Rf_WriteBlock(); break;
                    case 'J': Rf_WriteBlock_V(); break;
                    case 'K': RF_ReadZ(); break;
                    case 'L': RF_WriteZ(); break;
                    case 'M': RF_WriteZ_V(); break;
                    case 'N': RF_ReWriteZ(); break;
                    case 'O': RF_Clear(); break;
                    case 'P': MD_OffOn(); break;
                    default:
                        SetAwB(0x0F); AddAwB(0xA2); AddAwB(0x01);
                        AnswerTxt = "ERROR - Неизвестный код запроса";
                        break;
                }
            }
            catch (Exception e)
            {
                // Any exception thrown by a handler replaces whatever answer it had set with the
                // 0x0F 0xA2 0x07 error.
                FrmAlert.DPC_E("ExecCmd Exception " + e.Message);
                SetAwB(0x0F); AddAwB(0xA2); AddAwB(0x07);
                AnswerTxt = "ERROR - ExecCmd Exception";
            }
            // Every path after a successful read, including the error answers set above, ends here
            // with the text appended.
            label_Answer.Text += AnswerTxt;
        }
    }
}
