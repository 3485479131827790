/*
 * Drives a document printer and an RFID reader through shared form state: callers put arguments in
 * Par, call a PR_ or VtRf_ method, then read the result from AwB and AnswerTxt. AwB[0] of 0 marks
 * success, and an error is written as 15 followed by a group byte and a detail byte. Printer steps
 * encode command strings with oEnc1251, send them through OutCommandToPrAd and branch on the reply
 * byte AnswerKadr[1]. Composite steps chain positioning, barcode and print calls, refilling Par
 * between calls and stopping at the first nonzero AwB[0]. RFID steps share AbsBlock, Sector,
 * SectorBuf, AuthSect and RF_Status to move 16-byte blocks between tag and SectorBuf.
 */
using System;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace TALTEVIO
{
public partial class Form1 : Form
{
#region ---------------------ПЕЧАТЬ---------------------
#region PR

#region PR_Print

/// <summary>
/// Sends the text of the OUT_FileName draft file to the printer and records the outcome in AwB and
/// AnswerTxt; a missing file gives 15,162,5 and any exception gives 15,164,3.
/// </summary>
private void PR_Print()
{
    StringBuilder SB = new StringBuilder();

    try
    {
        if (!IsReadyToPrint())
        {
            // Shows the current AnswerTxt and stops without sending anything to the printer.
            FrmAlert.DPC_E(AnswerTxt);
            return;
        }

        // проверка наличия файла
        if (!File.Exists(OUT_FileName))
        {
            SetAwB(15);
            AddAwB(162);
            AddAwB(5);
            AnswerTxt = "ERROR - Файл " + OUT_FileName + " отсутствует";
            FrmAlert.DPC_E("Файл " + OUT_FileName + " отсутствует");
            return;
        }

        // чтение и запуск на печать файла черновика
        Srd = new StreamReader(OUT_FileName, oEnc1251);
        // The file is read whole and Srd is closed before any processing; because Srd is a field,
        // the catch block can still close it if reading throws.
        string ss = Srd.ReadToEnd();
        Srd.Close();

        SB.Remove(0, SB.Length);
        // The text is cut at its last "\n" and then at its first form feed. For example,
        // "AB\fCD\n" becomes "AB\fCD" and then "AB". A match at index 0 is ignored because both
        // checks need an index above 0.
        int ind = ss.LastIndexOf("\n");
        if (ind > 0)
        {
            ss = ss.Remove(ind);
        }
        ind = ss.IndexOf("\u000C");
        if (ind > 0)
        {
            SB.Append(ss.Remove(ind));
        }
        else
        {
            SB.Append(ss);
        }

        // The SqAd_RqStat bytes are appended to the text, so the page data and that command go out
        // in a single OutCommandToPrAd call.
        SB.Append(oEnc1251.GetString(SqAd_RqStat));

        SpOutBuf = oEnc1251.GetBytes(SB.ToString());

        // ++++++++++++++++++++++++++++++++++++++++
        if (!OutCommandToPrAd(300, SpOutBuf))
        {
            FrmAlert.DPC_E("PR_Print ERROR printing");
            return;
        }

        // ++++++++++++++++++++++++++++++++++++++++
        switch (AnswerKadr[1])
        {
            // A 0x30 reply leaves AwB and AnswerTxt unchanged here.
            case 0x30:
                break;

            case 0x31:
                // LisLen is set to -1; PR_AbsPoz later adds negative vertical offsets to LisLen
                // when it computes VertPoz.
                LisLen = -1;
                break;

            case 0x32:
                SetAwB(15);
                AddAwB(161);
                AddAwB(2);
                AnswerTxt = "ERROR - Выход за пределы листа при печати";
                break;

            case 0x46:
                SetAwB(15);
                AddAwB(161);
                AddAwB(15);
                AnswerTxt = "ERROR - Печать на краю листа";
                // Returning here has the same effect as the break statements in the other cases,
                // since the method ends right after the switch.
                return;

            default:
                SetAwB(15);
                AddAwB(161);
                AddAwB(0xF0);
                AnswerTxt = "ERROR - [" + AnswerKadr[1].ToString("X2") + "]     (PR_Print)";
                break;
        }

        return;
        // ------------------------------------------------------------------------


    }
    catch (Exception ex)
    {
        FrmAlert.DPC_E("PR_Print " + ex.Message);
        SetAwB(15);
        AddAwB(164);
        AddAwB(3);
        AnswerTxt = "ERROR - PR_Print Exception";
        if (Srd != null)
        {
            Srd.Close();
        }
    }
}

#endregion

#region PR_PrintD

/// <summary>
/// Positions the carriage for one part of the blank and then prints the draft file. Par[0] holds a
/// selector: "\x80" and "\x81" use the BLK coordinates from Prp, "\x82" uses BLT, and any other
/// value prints at the current position. PR_LeftPoz sets the left margin first, then PR_AbsPoz
/// moves to the top and left coordinates. PR_Print runs only when both steps leave AwB[0] at 0.
/// </summary>
private void PR_PrintD()
{
    // его нужно вызывать для трафарета
    // (в отличие от базовой функции PR_Print) 
    // здесь можно задать уже реальные координаты

    // -----------------------------------

    if (!IsReadyToPrint())
    {
        FrmAlert.DPC_E(AnswerTxt);
        return;
    }

    switch (Par[0])
    {
        case "\x80":
            // The selector in Par[0] is overwritten with the left coordinate, because PR_LeftPoz
            // reads its only argument from Par[0].
            Par[0] = Prp.BLK_LeftPoz.ToString();
            PR_LeftPoz();
            if (AwB[0] != 0)
            {
                return;
            }
            // Par[0] and Par[1] are refilled as the vertical and horizontal coordinates that
            // PR_AbsPoz reads after the switch.
            Par[0] = Prp.BLK_TopPoz.ToString();
            Par[1] = Prp.BLK_LeftPoz.ToString();
            break;

        case "\x81":
            Par[0] = Prp.BLK_LeftPoz.ToString();
            PR_LeftPoz();
            if (AwB[0] != 0)
            {
                return;
            }
            Par[0] = Prp.BLK_TopPoz.ToString();
            Par[1] = Prp.BLK_LeftPoz.ToString();
            break;

        case "\x82":
            Par[0] = Prp.BLT_LeftPoz.ToString();
            PR_LeftPoz();
            if (AwB[0] != 0)
            {
                return;
            }
            Par[0] = Prp.BLT_TopPoz.ToString();
            Par[1] = Prp.BLT_LeftPoz.ToString();
            break;

        default:
            // An unknown selector prints at the current position without any positioning.
            PR_Print();
            return;
    }

    PR_AbsPoz();
    if (AwB[0] != 0)
    {
        return;
    }

    PR_Print();
}

#endregion

#region PR_LeftPoz

/// <summary>
/// Sets the left print position from Par[0], given in tenths of a millimetre and converted to 1/120
/// inch. If Par[0] does not parse as an integer, the catch block sets 15,164,2.
/// </summary>
private void PR_LeftPoz()
{
    try
    {
        // ###########################################################
        if (!IsReadyToPrint())
        {
            return;
        }

        // A status request goes out first, and a 0x46 reply triggers SQAD_PozV_7H0 before the
        // left-position command. If either send fails, the method returns without writing AwB.
        if (!OutCommandToPrAd(10, SqAd_RqStat))
        {
            return;
        }

        if (AnswerKadr[1] == 0x46)
        {
            // корректирую позицию носителя
            if (!OutCommandToPrAd(10, SQAD_PozV_7H0))
            {
                return;
            }
        }


        // ------------------------------------------------------
        int hor = (int.Parse(Par[0]) * 120) / 254;
        // For example, Par[0] "100" gives 12000/254 = 47, which is sent as "047", and "254" gives
        // "120". A value above 999 produces more than three digits, because "000" only pads.
        string l = hor.ToString("000");

        const string pp = "\x1C\"7";
        // The command is the pp prefix, the digits and a closing quote character.
        string LeftString = pp + l + "\"";
        byte[] LeftCommand = oEnc1251.GetBytes(LeftString);

        // если ошибка - закончить
        if (!OutCommandToPrAd(10, LeftCommand))
        {
            return;
        }
        // Only a 0x30 reply counts as success, and that path does not call SetAwB(0).
        switch (AnswerKadr[1])
        {
            case 0x30:

                break;

            case 0x46:
                SetAwB(15);
                AddAwB(161);
                AddAwB(15);
                AnswerTxt = "ERROR - Аппаратная неисправность принтера";
                break;

            default:
                SetAwB(15);
                AddAwB(161);
                AddAwB(0xF0);
                AnswerTxt = "ERROR - [" + AnswerKadr[1].ToString("X2") + "]     (PR_LeftPoz)";
                break;
        }
        // ++++++++++++++++++++++++++++++++++++++++

        // ------------------------------------------------------------------------
    }
    catch (Exception ex)
    {
        FrmAlert.DPC_E("PR_LeftPoz " + ex.Message);
        SetAwB(15);
        AddAwB(164);
        AddAwB(2);
        AnswerTxt = "ERROR - PR_LeftPoz Exception";
    }
}

#endregion

#region PR_AbsPoz

/// <summary>
/// Moves to an absolute position, with Par[0] as the vertical and Par[1] as the horizontal
/// coordinate, both in tenths of a millimetre. An empty string sends ";" in place of that
/// coordinate. On a 0x30 reply VertPoz is updated, and any exception sets 15,164,1.
/// </summary>
private void PR_AbsPoz()
{
    // ver is declared outside the try block so that its clamped, signed value is still available
    // when the reply is handled.
    int ver = 0;
    int hor = 0;

    try
    {
        // ###########################################################
        if (!IsReadyToPrint())
        {
            return;
        }

        const string p = "\x1C\"6";
        string cmd = p;

        // вертикальная координата
        if (Par[0] == "")
        {
            cmd += ";";
        }
        else
        {
            // Converts tenths of a millimetre to 1/240-inch units with truncation, e.g. 254
            // becomes 240. A negative value is sent as a magnitude with leading flag "0", a
            // positive one with flag "1"; ver keeps its sign.
            ver = (int.Parse(Par[0])*240)/254;
            // A negative ver from -16 to -1 becomes -17, and a non-negative ver below 24 becomes
            // 24. For example, "-100" gives -24000/254 = -94, because C# division truncates toward
            // zero, and is sent as "00094". "10" gives 9, is raised to 24 and is sent as "10024".
            // Zero takes the positive branch and becomes 24.
            if (ver < 0)
            {
                if (ver > -17)
                {
                    ver = -17;
                }
                cmd += "0" + (-ver).ToString("0000");
            }
            else
            {
                if (ver < 24)
                {
                    ver = 24;
                }
                cmd += "1" + ver.ToString("0000");
            }
        }

        // горизонтальная координата
        if (Par[1] == "")
        {
            cmd += ";";
        }
        else
        {
            // The horizontal coordinate uses 1/120 inch as in PR_LeftPoz; for example, "508" gives
            // 60960/254 = 240 and is sent as "240".
            hor = (int.Parse(Par[1])*120)/254;
            cmd += hor.ToString("000");
        }

        // вставка завершающих кавычек
        cmd += "\"";
        // ------------------------------------------------------

        byte[] cm = oEnc1251.GetBytes(cmd);

        if (!OutCommandToPrAd(30, cm))
        {
            FrmAlert.DPC_E("PR_AbsPoz ERROR printing");
            return;
        }

        // ++++++++++++++++++++++++++++++++++++++++
        switch (AnswerKadr[1])
        {
            case 0x30:
                {
                    // A negative ver counts from the bottom of the sheet.
                    if (ver < 0)
                    {
                        // For example, LisLen 3000 with ver -94 gives a VertPoz of 2906. After
                        // PR_Print has set LisLen to -1, the result is always negative.
                        VertPoz = LisLen + ver;
                    }
                    else
                    {
                        VertPoz = ver;
                    }
                }
                break;

            case 0x46:
                SetAwB(15);
                AddAwB(161);
                AddAwB(15);
                AnswerTxt = "ERROR - Аппаратная неисправность принтера";
                return;

            default:
                SetAwB(15);
                AddAwB(161);
                AddAwB(0xF0);
                AnswerTxt = "ERROR - [" + AnswerKadr[1].ToString("X2") + "]     (PR_LeftPoz)";
                break;
        }
        // ++++++++++++++++++++++++++++++++++++++++

        // ------------------------------------------------------------------------
    }
    catch (Exception ex)
    {
        FrmAlert.DPC_E("PR_AbsPoz " + ex.Message);
        SetAwB(15);
        AddAwB(164);
        AddAwB(1);
        AnswerTxt = "ERROR - PR_AbsPoz Exception";
    }
}

#endregion

#region PR_PozRF

/// <summary>
/// Moves vertically to Prp.BL_VertPozFindRF minus 1300 and sends no horizontal coordinate. For
/// example, 2000 gives "700", which PR_AbsPoz turns into ver 661. A negative difference goes
/// through PR_AbsPoz's negative branch.
/// </summary>
private void PR_PozRF()
{

    Par[0] = (Prp.BL_VertPozFindRF - 1300).ToString();
    Par[1] = "";
    PR_AbsPoz();
}

#endregion

#region PR_ReadBAR

/// <summary>
/// Reads barcodes at positions chosen by Par[0]. "\x80" reads at BLK and then at BLT and requires
/// the two codes to match; "\x81" reads BLK only, "\x82" reads BLT only, and any other value reads
/// at the current position. Each position gets one retry that repositions and reads again. Any
/// exception sets 15,164,5.
/// </summary>
private void PR_ReadBAR()
{
    try
    {
        string oldBAR = "";
        string newBAR = "";

        if (!IsReadyToPrint())
        {
            return;
        }

        switch (Par[0])
        {
            case "\x80":
                Par[0] = Prp.BLK_VertPozRdBK.ToString();
                Par[1] = Prp.BLK_HorPozRdBK.ToString();
                PR_AbsPoz();
                if (AwB[0] != 0)
                {
                    return;
                }
                // After a failed read the carriage is moved to the same spot again before the
                // second attempt.
                PR_BARread();
                if (AwB[0] != 0)
                {
                    // повторная попытка чтения
                    Par[0] = Prp.BLK_VertPozRdBK.ToString();
                    Par[1] = Prp.BLK_HorPozRdBK.ToString();
                    PR_AbsPoz();
                    if (AwB[0] != 0)
                    {
                        return;
                    }
                    PR_BARread();
                    if (AwB[0] != 0)
                    {
                        return;
                    }
                }
                // Both barcodes are taken from AnswerKadr at offset 2, where PR_BARread finds them.
                oldBAR = oEnc1251.GetString(AnswerKadr, 2, 13);
                // oldBAR has to be copied before this positioning, because PR_AbsPoz and
                // PR_BARread write their own replies into AnswerKadr.
                Par[0] = Prp.BLT_VertPozRdBK.ToString();
                Par[1] = Prp.BLT_HorPozRdBK.ToString();
                PR_AbsPoz();
                if (AwB[0] != 0)
                {
                    return;
                }
                PR_BARread();
                if (AwB[0] != 0)
                {
                    // повторная попытка чтения
                    Par[0] = Prp.BLT_VertPozRdBK.ToString();
                    Par[1] = Prp.BLT_HorPozRdBK.ToString();
                    PR_AbsPoz();
                    if (AwB[0] != 0)
                    {
                        return;
                    }
                    PR_BARread();
                    if (AwB[0] != 0)
                    {
                        return;
                    }
                }
                newBAR = oEnc1251.GetString(AnswerKadr, 2, 13);
                // A mismatch sets 15,163,5, the same code PR_LoadBlank uses when its barcode
                // comparison fails.
                if (oldBAR != newBAR)
                {
                    SetAwB(15);
                    AddAwB(163);
                    AddAwB(5);
                    AnswerTxt = "ERROR - ШК ТРЕБОВАНИЯ и ШК КОРЕШКА не совпадают";
                    return;
                }
                break;

            case "\x81":
                Par[0] = Prp.BLK_VertPozRdBK.ToString();
                Par[1] = Prp.BLK_HorPozRdBK.ToString();
                PR_AbsPoz();
                if (AwB[0] != 0)
                {
                    return;
                }
                PR_BARread();
                if (AwB[0] != 0)
                {
                    // повторная попытка чтения
                    Par[0] = Prp.BLK_VertPozRdBK.ToString();
                    Par[1] = Prp.BLK_HorPozRdBK.ToString();
                    PR_AbsPoz();
                    if (AwB[0] != 0)
                    {
                        return;
                    }
                    // The retry's result is not checked here; whatever the second PR_BARread
                    // writes to AwB becomes the method's result.
                    PR_BARread();
                }
                break;

            case "\x82":
                Par[0] = Prp.BLT_VertPozRdBK.ToString();
                Par[1] = Prp.BLT_HorPozRdBK.ToString();
                PR_AbsPoz();
                if (AwB[0] != 0)
                {
                    return;
                }
                PR_BARread();
                if (AwB[0] != 0)
                {
                    // повторная попытка чтения
                    Par[0] = Prp.BLT_VertPozRdBK.ToString();
                    Par[1] = Prp.BLT_HorPozRdBK.ToString();
                    PR_AbsPoz();
                    if (AwB[0] != 0)
                    {
                        return;
                    }
                    PR_BARread();
                }
                break;

            default:
                PR_BARread();
                break;
        }
    }
    catch (Exception ex)
    {
        FrmAlert.DPC_E("PR_ReadBAR " + ex.Message);
        SetAwB(15);
        AddAwB(164);
        AddAwB(5);
        AnswerTxt = "ERROR - PR_ReadBAR Exception";
    }
}

#endregion

#region PR_BARread

// aw -> (штрих код или код ошибки) 0x00
// контрольный байт не включаю - нет необходимости

private void PR_BARread()
{
    if (!IsReadyToPrint())
    {
        return;
    }

    // If the send fails, nothing is written to AwB or AnswerTxt here.
    if (OutCommandToPrAd(100, SqAd_ReadBAR))
    {
        switch (AnswerKadr[1])
        {
            case 0x30:
                // On success, AwB is a 0 status byte followed by the 13 barcode bytes from
                // AnswerKadr[2..14]. PR_LoadBlank relies on this layout when it slices AwB.
                SetAwB(0);
                AddAwBB(AnswerKadr, 2, 13); 
                AnswerTxt = "OK - Считан BAR ";
                AnswerTxt += oEnc1251.GetString(AnswerKadr, 2, 13);
                break;

            case 0x31:
                // Reply bytes 0x31 to 0x34 map to group 163 with detail codes 1 to 4.
                SetAwB(15);
                AddAwB(163);
                AddAwB(1);
                AnswerTxt = "ERROR - ШК не считан ошибка контрольной суммы";
                break;

            case 0x32:
                SetAwB(15);
                AddAwB(163);
                AddAwB(2);
                AnswerTxt = "ERROR - ШК не считан ошибка сканирования";
                break;

            case 0x33:
                SetAwB(15);
                AddAwB(163);
                AddAwB(3);
                AnswerTxt = "ERROR - ШК не считан ошибка длины";
                break;

            case 0x34:
                SetAwB(15);
                AddAwB(163);
                AddAwB(4);
                AnswerTxt = "ERROR - ШК отсутствует";
                break;

            case 0x46:
                SetAwB(15);
                AddAwB(161);
                AddAwB(15);
                AnswerTxt = "ERROR - Аппаратная неисправность принтера";
                return;

            default:
                SetAwB(15);
                AddAwB(161);
                AddAwB(0xF0);
                AnswerTxt = "ERROR - [" + AnswerKadr[1].ToString("X2") + "]     (PR_RqStat)";
                break;
        }
    }

    // ------------------------------------------------------------------------
}

#endregion

#region PR_BARprint

/// <summary>
/// Prints the barcode in Par[0] at the current position. A value that is not exactly 13 characters
/// long is rejected with 15,162,6 before anything is sent.
/// </summary>
private void PR_BARprint()
{
    // Par[0] - штрих код 13 позиций

    string BarString = "";

    if (Par[0].Length != 13)
    {
        FrmAlert.DPC_E("Ошибка размера BARкода");
        SetAwB(15);
        AddAwB(162);
        AddAwB(6);
        AnswerTxt = "ERROR - Ошибка размера BARкода";
        return;
    }

    // The command is the prefix, the 13-character code and a closing quote character.
    BarString = "\x1C\"4" + Par[0] + "\"";
    byte[] BarCommand = oEnc1251.GetBytes(BarString);

    // если ошибка - закончить
    if (!OutCommandToPrAd(50, BarCommand))
    {
        return;
    }
    switch (AnswerKadr[1])
    {
        case 0x30:
            // Success sets AwB to a lone 0 with no data bytes.
            SetAwB(0);
            AnswerTxt = "OK - ШТРИХ код отпечатан";
            break;

        case 0x46:
            SetAwB(15);
            AddAwB(161);
            AddAwB(15);
            AnswerTxt = "ERROR - Аппаратная неисправность принтера";
            return;

        default:
            SetAwB(15);
            AddAwB(161);
            AddAwB(0xF0);
            AnswerTxt = "ERROR - [" + AnswerKadr[1].ToString("X2") + "]     (PR_BARprint)";
            break;
    }

    // ------------------------------------------------------------------------
}

#endregion

#region PR_PrintBAR

/// <summary>
/// Prints the barcode stored in OUT_FileName at positions chosen by Par[0]. "\x80" prints at both
/// BLK and BLT, "\x81" at BLK only, "\x82" at BLT only, and any other value at the current
/// position. Any exception sets 15,164,6.
/// </summary>
private void PR_PrintBAR()
{
    try
    {
        // ###########################################################
        if (!IsReadyToPrint())
        {
            return;
        }

        // AwB and AnswerTxt are preset to a file-open error and keep that value unless a later
        // step writes them.
        SetAwB(15);
        AddAwB(162);
        AddAwB(5);
        AnswerTxt = "ERROR - Ошибка открытия файла " + OUT_FileName;

        // чтение и запуск на печать штрих кода
        Srd = new StreamReader(OUT_FileName, oEnc1251);
        string s = Srd.ReadToEnd();
        Srd.Close();

        // The file must hold exactly 13 characters, so a trailing line break makes it fail with
        // 15,162,6.
        if (s.Length != 13)
        {
            FrmAlert.DPC_E("Ошибка размера файла " + OUT_FileName);
            SetAwB(15);
            AddAwB(162);
            AddAwB(6);
            AnswerTxt = "ERROR - Ошибка размера файла " + OUT_FileName;
            return;
        }

        switch (Par[0])
        {
            case "\x80":
                Par[0] = Prp.BLK_VertPozPrBK.ToString();
                Par[1] = Prp.BLK_HorPozPrBK.ToString();
                PR_AbsPoz();
                if (AwB[0] != 0)
                {
                    return;
                }
                // Par[0] is set to the barcode only after positioning, because PR_AbsPoz reads
                // coordinates from Par and PR_BARprint reads the code from Par[0].
                Par[0] = s;
                PR_BARprint();
                if (AwB[0] != 0)
                {
                    return;
                }

                Par[0] = Prp.BLT_VertPozPrBK.ToString();
                Par[1] = Prp.BLT_HorPozPrBK.ToString();
                PR_AbsPoz();
                if (AwB[0] != 0)
                {
                    return;
                }
                Par[0] = s;
                PR_BARprint();
                if (AwB[0] != 0)
                {
                    return;
                }
                break;

            case "\x81":
                Par[0] = Prp.BLK_VertPozPrBK.ToString();
                Par[1] = Prp.BLK_HorPozPrBK.ToString();
                PR_AbsPoz();
                if (AwB[0] != 0)
                {
                    return;
                }
                Par[0] = s;
                PR_BARprint();
                if (AwB[0] != 0)
                {
                    return;
                }
                break;

            case "\x82":
                Par[0] = Prp.BLT_VertPozPrBK.ToString();
                Par[1] = Prp.BLT_HorPozPrBK.ToString();
                PR_AbsPoz();
                if (AwB[0] != 0)
                {
                    return;
                }
                Par[0] = s;
                PR_BARprint();
                if (AwB[0] != 0)
                {
                    return;
                }

                break;

            default:
                Par[0] = s;
                PR_BARprint();
                break;
        }
    }
    catch (Exception ex)
    {
        FrmAlert.DPC_E("PR_PrintBAR " + ex.Message);
        SetAwB(15);
        AddAwB(164);
        AddAwB(6);
        AnswerTxt = "ERROR - PR_PrintBAR Exception";
    }
}

#endregion

#region PR_LoadBlank

/// <summary>
/// Loads a blank and checks it. The method reads the requirement barcode (BLT) and the stub barcode
/// (BLK), compares them, moves to the RF zone, finds the tag and reads block 0. On success, AwB
/// holds the barcode, the byte 0x3B and 16 tag bytes, and the same data is written to INP_FileName.
/// A failure in any step runs PR_Clear.
/// </summary>
private void PR_LoadBlank()
{
    // вывод параметров в форму
    Prp.HeadFrm = "Загрузка бланка документа";
    Prp.TextFrm = "Вставьте в принтер бланк";

    // если параметр не задан - ставлю 15
    if (Par[0] == "")
    {
        Par[0] = "15";
    }

    // ВЫТАЛКИВАЮ если есть - и жду загрузку носителя
    PR_LoadD();
    if (AwB[0] != 0)
    {
        // AwB_Save and AwB_Load wrap PR_Clear so that the failing step's code is what the caller
        // sees; the later failure branches use the same pattern.
        AwB_Save();
        PR_Clear();
        AwB_Load();
        return;
    }
    FrmAlert.DPC_I("Загрузка бланка документа OK");


    // считывание BAR ТРЕБОВАНИЯ
    Par[0] = "\x82";
    PR_ReadBAR();
    if (AwB[0] != 0)
    {
        AwB_Save();
        PR_Clear();
        AwB_Load();
        return;
    }

    // The barcode is taken from AwB starting at index 1, which skips the status byte that
    // PR_BARread writes before the 13 code bytes.
    string lBAR_T = oEnc1251.GetString(AwB, 1, AwB_Length - 1);
    FrmAlert.DPC_I("TBK - " + lBAR_T);
    FrmAlert.DPC_I("Чтение штрих кода ТРЕБОВАНИЯ OK");

    // считывание BAR КОРЕШКА
    Par[0] = "\x81";
    PR_ReadBAR();
    if (AwB[0] != 0)
    {
        AwB_Save();
        PR_Clear();
        AwB_Load();
        return;
    }
    string lBAR_K = oEnc1251.GetString(AwB, 1, AwB_Length - 1);
    FrmAlert.DPC_I("KBK - " + lBAR_K);
    FrmAlert.DPC_I("Чтение штрих кода КОРЕШКА OK");

    // сравнение штрих кодов
    if (string.Compare(lBAR_T, lBAR_K) != 0)
    {
        FrmAlert.DPC_E("Ошибка сравнения ШТРИХ кодов " + lBAR_T + " - " + lBAR_K);
        // PR_Clear runs before SetAwB here, so the error code is written afterwards and needs no
        // save and restore.
        PR_Clear();
        SetAwB(15);
        AddAwB(163);
        AddAwB(5);
        AnswerTxt = "Ошибка сравнения ШТРИХ кодов ";
        return;
    }
    // Protocol keeps the stub barcode bytes for the final answer, because the RF steps that follow
    // overwrite AwB.
    byte[] Protocol = oEnc1251.GetBytes(lBAR_K);
    FrmAlert.DPC_I("Сравнение считанных штрих кодов OK");

    // позиционирование в зону метки
    PR_PozRF();
    if (AwB[0] != 0)
    {
        FrmAlert.DPC_E("Ошибка позиционирования в зону считывания метки");
        AwB_Save();
        PR_Clear();
        AwB_Load();
        return;
    }

    // включение поля считывателя
    Par[0] = "2";
    // RF_Find reads its argument from Par[0].
    RF_Find();
    if (AwB[0] != 0)
    {
        FrmAlert.DPC_E("Ошибка поиска метки ");
        AwB_Save();
        PR_Clear();
        AwB_Load();
        return;
    }

    // эти переменные нужны для правильного чтения первого блока
    // первый ключ транспортный
    E2RecNb = 0x0F;
    AbsBlock = 0;
    AuthSect = -1;

    // чтение блока
    VtRf_ReadBlock();
    // With AbsBlock 0, AbsBlock % 4 is 0, so the block lands in SectorBuf bytes 0 to 15.
    if (AwB[0] != 0)
    {
        FrmAlert.DPC_E("Ошибка чтения блока");
        AwB_Save();
        PR_Clear();
        AwB_Load();
        return;
    }

    // The answer is a 0 status byte, the barcode, the byte 0x3B and SectorBuf bytes 0 to 15; a
    // 13-character code gives 30 bytes after the status byte.
    SetAwB(0);
    AddAwBB(Protocol, 0, Protocol.Length);
    AddAwB(0x3B);
    AddAwBB(SectorBuf, 0, 16);
    AnswerTxt = "Загружен бланк номер:" + lBAR_K;

    // сохранение ответа в файл
    try
    {
        // The file receives everything after the status byte, for example 30 bytes. A write
        // failure replaces the success answer with 15,162,8, and PR_Clear is not called on this
        // path.
        byte[] InpBuf = new byte[AwB_Length - 1];
        Buffer.BlockCopy(AwB, 1, InpBuf, 0, InpBuf.Length);
        File.WriteAllBytes(INP_FileName, InpBuf);
    }
    catch (Exception ex)
    {
        FrmAlert.DPC_E("SaveZonaBuf Exception " + ex.Message);
        SetAwB(15);
        AddAwB(162);
        AddAwB(8);
        AnswerTxt = "ERROR - Ошибка записи в файл (INP_FileName)";
    }
}

#endregion
#endregion

#endregion

// -------------------------------------

#region ---------------------МЕТОДЫ RFID---------------------
#region VtRf

#region VtRf_SelectKey

private void VtRf_SelectKey(int i)
{
    // Selects the key for later authentication and resets AuthSect to -1. Cases 0 to 2 set KeyType
    // 0x60 and cases 3 to 5 set 0x61. Within each group, the transport, protect and block keys go
    // with E2RecNb MI_LastSect, MI_FirstSect and 0. Any value outside 0 to 5 behaves like 0.
    AuthSect = -1;

    switch (i)
    {
        case 0:
            KeyType = 0x60;
            E2RecNb = (byte) Prp.MI_LastSect;
            UnCodedKey = Un_TransportKey;
            break;

        case 1:
            KeyType = 0x60;
            E2RecNb = (byte) Prp.MI_FirstSect;
            UnCodedKey = Un_ProtectKey;
            break;

        case 2:
            KeyType = 0x60;
            E2RecNb = 0;
            UnCodedKey = Un_BlockKey;
            break;

        case 3:
            KeyType = 0x61;
            E2RecNb = (byte) Prp.MI_LastSect;
            UnCodedKey = Un_TransportKey;
            break;

        case 4:
            KeyType = 0x61;
            E2RecNb = (byte) Prp.MI_FirstSect;
            UnCodedKey = Un_ProtectKey;
            break;

        case 5:
            KeyType = 0x61;
            E2RecNb = 0;
            UnCodedKey = Un_BlockKey;
            break;

        default:
            KeyType = 0x60;
            E2RecNb = (byte) Prp.MI_LastSect;
            UnCodedKey = Un_TransportKey;
            break;
    }
}

#endregion

#region VtRf_ReadBlock

/// <summary>
/// Authenticates for AbsBlock, sends a two-byte read frame and copies 16 bytes from AnswerKadr
/// offset 4 into SectorBuf at (AbsBlock % 4) * 16. Any failure leaves RF_Status nonzero, which
/// stops the sector loops that call this method.
/// </summary>
private void VtRf_ReadBlock()
{
    // formation code of authorisation to block by key from EEPROM
    VtRf_AbsBlock_AuthE2();

    // check if authorisation had been successful
    if (RF_Status != 0)
    {
        return;
    }

    // For example, AbsBlock 6 gives b = 2, so the data goes to SectorBuf bytes 32 to 47.
    int b = AbsBlock%4;

    try
    {
        // Формирование кадра чтения блока
        byte[] RW_KadrTrack = new byte[2];
        RW_KadrTrack[0] = 0x19;
        // The byte cast keeps only the low 8 bits, so AbsBlock 256 would be sent as 0.
        RW_KadrTrack[1] = (byte) AbsBlock;

        // Отсылка кадра в порт

        RF_CommandOut(100, ref RW_KadrTrack);
        //выход при ошибке 
        if (RF_Status != 0)
        {
            FrmAlert.DPC_E("Ошибка чтения блока " + AbsBlock.ToString());
            SetAwB(15);
            AddAwB(178);
            AddAwB(1);
            AnswerTxt = "ERROR - Ошибка чтения блока - " + RF_Status.ToString("X2");
            return;
        }

        // переписывание считанного блока
        Buffer.BlockCopy(AnswerKadr, 4, SectorBuf, b*16, 16);

        SetAwB(0);
        AnswerTxt = "Блок считан OK";
    }
    catch (Exception ex)
    {
        FrmAlert.DPC_E("MifareStandard_Read Exception" + ex.Message);
        SetAwB(15);
        AddAwB(177);
        AddAwB(3);
        AnswerTxt = "ERROR - Ошибка выполнения запроса";
        // RF_Status is forced to 0x85 so that callers testing RF_Status stop as well.
        RF_Status = 0x85;
    }
}

#endregion

#region VtRf_ReadSector

/// <summary>
/// Reads all four blocks of Sector into SectorBuf. For example, Sector 3 covers blocks 12 to 15,
/// which land at offsets 0, 16, 32 and 48. SectorBuf is zeroed first, so any part left unread after
/// a failure stays zero.
/// </summary>
private void VtRf_ReadSector()
{
    Array.Clear(SectorBuf, 0, 64);
    AbsBlock = Sector*4;

    // The sector is authenticated once before the loop, and each VtRf_ReadBlock call authenticates
    // again for its own block.
    VtRf_AbsBlock_AuthE2();
    if (RF_Status != 0)
    {
        return;
    }

    for (int i = 0; i < 4; i++)
    {
        VtRf_ReadBlock();
        if (RF_Status != 0)
        {
            return;
        }
        AbsBlock++;
    }
}

#endregion

#region VtRf_ReadSectorZA

/// <summary>
/// Works like VtRf_ReadSector but reads only the first three blocks and does not clear SectorBuf,
/// so bytes 48 to 63 keep their previous content.
/// </summary>
private void VtRf_ReadSectorZA()
{
    AbsBlock = Sector*4;

    VtRf_AbsBlock_AuthE2();
    if (RF_Status != 0)
    {
        return;
    }

    for (int i = 0; i < 3; i++)
    {
        VtRf_ReadBlock();
        if (RF_Status != 0)
        {
            return;
        }
        AbsBlock++;
    }
}

#endregion

#region VtRf_ReadSectorZB

/// <summary>
/// Reads only block Sector*4+3 into SectorBuf bytes 48 to 63 and leaves bytes 0 to 47 unchanged.
/// </summary>
private void VtRf_ReadSectorZB()
{
    AbsBlock = Sector*4;

    VtRf_AbsBlock_AuthE2();
    if (RF_Status != 0)
    {
        return;
    }

    AbsBlock += 3;
    VtRf_ReadBlock();
}

#endregion

#region VtRf_WriteBlock

/// <summary>
/// Authenticates, then sends a write frame of 0x1A, the block number and the 16 SectorBuf bytes at
/// (AbsBlock % 4) * 16. Any failure sets AwB to 15,177,3 and replaces RF_Status with 0x85, so the
/// reader's own status code is lost. Success does not write AwB.
/// </summary>
private void VtRf_WriteBlock()
{
    // 1 step authentification
    VtRf_AbsBlock_AuthE2();
    if (RF_Status != 0)
    {
        return;
    }
    int b = AbsBlock%4;

    // 2 step - write block
    try
    {
        // Формирование кадра записи блока
        byte[] RW_KadrTrack = new byte[16 + 2];
        RW_KadrTrack[0] = 0x1A;
        RW_KadrTrack[1] = (byte) AbsBlock;
        // копирование данных записи
        Buffer.BlockCopy(SectorBuf, b*16, RW_KadrTrack, 2, 16);
        // Отсылка кадра в порт
        RF_CommandOut(100, ref RW_KadrTrack);
        //выход при ошибке 
        if (RF_Status != 0)
        {
            SetAwB(15);
            AddAwB(177);
            AddAwB(3);
            AnswerTxt = "ERROR - Ошибка формирования кадра запроса";
            RF_Status = 0x85;
            return;
        }
    }
    catch (Exception ex)
    {
        FrmAlert.DPC_E("VtRf_WriteBlock Exception " + ex.Message);
        SetAwB(15);
        AddAwB(177);
        AddAwB(3);
        AnswerTxt = "Ошибка формирования кадра запроса";
        RF_Status = 0x85;
    }
}

#endregion

#region VtRf_WriteSectorTT

/// <summary>
/// Writes all four blocks of Sector from SectorBuf after putting Un_TransportKey into bytes 48 to
/// 53 and R_TransportAccess into bytes 54 to 56. Blocks 0 to 2 and bytes 57 to 63 are written as
/// the caller left them. The fourth block is sent last, so a failure on an earlier block stops
/// before it is written.
/// </summary>
private void VtRf_WriteSectorTT()
{
    // формировка тарнспортных ключей и ключей доступа
    AbsBlock = Sector*4;
    AuthSect = -1;
    Buffer.BlockCopy(Un_TransportKey, 0, SectorBuf, 48, 6);
    Buffer.BlockCopy(R_TransportAccess, 0, SectorBuf, 54, 3);

    for (int j = 0; j < 4; j++)
    {
        VtRf_WriteBlock();
        if (RF_Status != 0)
        {
            return;
        }
        AbsBlock++;
    }
}

#endregion

#region VtRf_WriteSectorPT

/// <summary>
/// Works like VtRf_WriteSectorTT but puts Un_ProtectKey into bytes 48 to 53, still with
/// R_TransportAccess in bytes 54 to 56.
/// </summary>
private void VtRf_WriteSectorPT()
{
    // формировка ключей защиты и транспортных ключей доступа

    AbsBlock = Sector*4;
    AuthSect = -1;
    Buffer.BlockCopy(Un_ProtectKey, 0, SectorBuf, 48, 6);
    Buffer.BlockCopy(R_TransportAccess, 0, SectorBuf, 54, 3);

    for (int j = 0; j < 4; j++)
    {
        VtRf_WriteBlock();
        if (RF_Status != 0)
        {
            return;
        }
        AbsBlock++;
    }
}

#endregion

#region VtRf_WriteSectorPP

/// <summary>
/// Writes Un_ProtectKey with R_ProtectAccess into bytes 48 to 56 and writes the sector as the other
/// writers do. WriteBlk_flg becomes true after the first block written successfully.
/// </summary>
private void VtRf_WriteSectorPP()
{
    // формировка ключей защиты и ключей доступ

    AbsBlock = Sector*4;
    AuthSect = -1;
    Buffer.BlockCopy(Un_ProtectKey, 0, SectorBuf, 48, 6);
    Buffer.BlockCopy(R_ProtectAccess, 0, SectorBuf, 54, 3);

    for (int j = 0; j < 4; j++)
    {
        VtRf_WriteBlock();
        if (RF_Status != 0)
        {
            return;
        }
        AbsBlock++;
        WriteBlk_flg = true;
    }
}

#endregion

#region VtRf_InitReader

/// <summary>
/// Loads keys into the reader's EEPROM and keeps host-coded copies. The protect key goes to slot
/// MI_FirstSect and the transport key to MI_LastSect, both with 0x60. The block key goes to slot 0
/// with 0x60 and to slot 1 with 0x61. ReaderInitFlg is set only after every step succeeds, so a
/// failure makes the next call repeat the whole sequence; RF_Clear resets the flag.
/// </summary>
private void VtRf_InitReader()
{
    if (ReaderInitFlg)
    {
        return; // не инициализировать имеющее инициализацию
    }

    // ---------- запись и кодирование ключей ------------------------
    // защиты
    byte b = (byte) Prp.MI_FirstSect;
    CLSCRF_MifareStandard_WriteKeyToE2(0x60, b, Un_ProtectKey);
    if (RF_Status != 0)
    {
        SetAwB(15);
        AddAwB(178);
        AddAwB(2);
        AnswerTxt = "ERROR - Ошибка записи ключа в EEPROM - " + RF_Status.ToString("X2");
        FrmAlert.DPC_E("Ошибка записи ключа в EEPROM");
        return;
    }
    // MifareStandard_HostCodeKey reads UnCodedKey, and its result is taken from CodedKey
    // immediately, before the next key overwrites it.
    UnCodedKey = Un_ProtectKey;
    MifareStandard_HostCodeKey();
    if (RF_Status != 0)
    {
        SetAwB(15);
        AddAwB(178);
        AddAwB(3);
        AnswerTxt = "ERROR - Ошибка кодирования ключа - " + RF_Status.ToString("X2");
        FrmAlert.DPC_E("Ошибка кодирования ключа");
        return;
    }
    Co_ProtectKey = CodedKey;


    // транспортный в последний сектор
    b = (byte) Prp.MI_LastSect;
    CLSCRF_MifareStandard_WriteKeyToE2(0x60, b, Un_TransportKey);
    if (RF_Status != 0)
    {
        SetAwB(15);
        AddAwB(178);
        AddAwB(4);
        AnswerTxt = "ERROR - Ошибка записи ключа в EEPROM - " + RF_Status.ToString("X2");
        FrmAlert.DPC_E("Ошибка записи ключа в EEPROM");
        return;
    }
    UnCodedKey = Un_TransportKey;
    MifareStandard_HostCodeKey();
    if (RF_Status != 0)
    {
        SetAwB(15);
        AddAwB(178);
        AddAwB(3);
        AnswerTxt = "ERROR - Ошибка кодирования ключа - " + RF_Status.ToString("X2");
        FrmAlert.DPC_E("Ошибка кодирования ключа");
        return;
    }
    Co_TransportKey = CodedKey;

    // ключ записи - сектор 0
    b = 0;
    CLSCRF_MifareStandard_WriteKeyToE2(0x60, b, Un_BlockKey);
    if (RF_Status != 0)
    {
        SetAwB(15);
        AddAwB(178);
        AddAwB(4);
        AnswerTxt = "ERROR - Ошибка записи ключа в EEPROM - " + RF_Status.ToString("X2");
        FrmAlert.DPC_E("Ошибка записи ключа в EEPROM");
        return;
    }
    UnCodedKey = Un_BlockKey;
    MifareStandard_HostCodeKey();
    if (RF_Status != 0)
    {
        SetAwB(15);
        AddAwB(178);
        AddAwB(3);
        AnswerTxt = "ERROR - Ошибка кодирования ключа - " + RF_Status.ToString("X2");
        FrmAlert.DPC_E("Ошибка кодирования ключа");
        return;
    }
    Co_BlockKey = CodedKey;

    // ключ записи B - сектор 1
    b = 1;
    CLSCRF_MifareStandard_WriteKeyToE2(0x61, b, Un_BlockKey);
    if (RF_Status != 0)
    {
        SetAwB(15);
        AddAwB(178);
        AddAwB(4);
        AnswerTxt = "ERROR - Ошибка записи ключа в EEPROM - " + RF_Status.ToString("X2");
        FrmAlert.DPC_E("Ошибка записи ключа в EEPROM");
        return;
    }
    UnCodedKey = Un_BlockKey;
    MifareStandard_HostCodeKey();
    if (RF_Status != 0)
    {
        SetAwB(15);
        AddAwB(178);
        AddAwB(3);
        AnswerTxt = "ERROR - Ошибка кодирования ключа - " + RF_Status.ToString("X2");
        FrmAlert.DPC_E("Ошибка кодирования ключа");
        return;
    }
    // Co_BlockKey is assigned again from the same Un_BlockKey, replacing the value stored after
    // the slot 0 step.
    Co_BlockKey = CodedKey;


    ReaderInitFlg = true;
}

#endregion

#region VtRf_ClearError

/// <summary>
/// Resets AuthSect, then cycles the RF field with argument 10. CLSCRF_Activate_Idle_A runs only if
/// RF_Status is still 0 after that.
/// </summary>
private void VtRf_ClearError()
{
    AuthSect = -1;

    CLSCRF_Mfrc_Rf_Off_On(10);
    if (RF_Status != 0)
    {
        return;
    }

    CLSCRF_Activate_Idle_A();
}

#endregion
#endregion

#region RF

#region RF_Clear

/// <summary>
/// Opens the port in RF mode, presets a success answer and cycles the field with argument 0. On
/// success ReaderInitFlg is cleared, so the next VtRf_InitReader call loads the keys again. A
/// failure sets 15,178,5 and leaves the flag unchanged.
/// </summary>
private void RF_Clear()
{
        OpenSP_RfMode();
        if (AwB[0] != 0)
        {
            return;
        }

    AuthSect = -1;

    SetAwB(0);
    AnswerTxt = "Считыватель RFID сброшен OK";
    CLSCRF_Mfrc_Rf_Off_On(0);
    if (RF_Status != 0)
    {
        SetAwB(15);
        AddAwB(178);
        AddAwB(5);
        AnswerTxt = "ERROR - Ошибка сброса EM поля";
        return;
    }

    ReaderInitFlg = false;
}
#endregion
#endregion

#endregion
}
}
