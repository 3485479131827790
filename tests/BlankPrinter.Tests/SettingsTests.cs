/*
 * Tests an INI reader and writer, the static settings class that loads and saves through it, and
 * the settings pages of the main form. Each test gets its own temp folder. The constructor saves
 * every public static field of Prp and the two Form1 path statics, then points those paths at the
 * folder. Dispose puts them all back, so tests that change global settings don't leak into each
 * other. Form tests build the form through NewForm, run its private handlers with Click, and read
 * its private controls with C.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TALTEVIO;
using Xunit;

public class SettingsTests : IDisposable
{
    /// <summary>
    /// Includes NonPublic so reflection can reach Form1's private control fields and event
    /// handlers.
    /// </summary>
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
    /// <summary>
    /// xUnit makes a new instance for each test, so the Guid keeps every test's files apart.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "SettingsTests_" + Guid.NewGuid().ToString("N"));
    readonly string ini, users;
    /// <summary>
    /// Prp is process-wide static state; its public static fields are kept here and restored in
    /// Dispose.
    /// </summary>
    readonly Dictionary<FieldInfo, object> saved = new Dictionary<FieldInfo, object>();
    /// <summary>
    /// These are read when the field initialisers run, before the constructor body overwrites them,
    /// so the real values are the ones kept.
    /// </summary>
    readonly string savedIni = Form1.IniFile_Path, savedExDir = Form1.ExDir;
    Form1 f;

    public SettingsTests()
    {
        Directory.CreateDirectory(dir);
        ini = Path.Combine(dir, "config.ini");
        users = Path.Combine(dir, "AllUsers.ini");
        foreach (FieldInfo fi in typeof(Prp).GetFields(BindingFlags.Static | BindingFlags.Public))
            saved[fi] = fi.GetValue(null);
        // Prp.LoadAll_Setting and SavePar use this path, as the Prp tests below show by reading
        // back what they wrote here.
        Form1.IniFile_Path = ini;
        Form1.ExDir = dir;
    }

    public void Dispose()
    {
        // The form is disposed before the folder is deleted.
        if (f != null) f.Dispose();
        foreach (var kv in saved) kv.Key.SetValue(null, kv.Value);
        Form1.IniFile_Path = savedIni;
        Form1.ExDir = savedExDir;
        // Recursive delete, because the tests leave config.ini and AllUsers.ini behind.
        Directory.Delete(dir, true);
    }

    // Form1 without Form1_Load: its settings table on a temp AllUsers.ini, the message window's
    // queue usable without showing it.
    Form1 NewForm()
    {
        f = new Form1();
        // The settings table is bound to the temp AllUsers.ini instead of whatever Form1_Load
        // would set.
        typeof(Form1).GetField("cfg", Any).SetValue(f, new ConfigIni(users));
        ((Frm_Alert)typeof(Form1).GetField("FrmAlert", Any).GetValue(f))._SemMsgColl = new Semaphore(1, 1);
        return f;
    }

    /// <summary>
    /// Handlers get a null sender and EventArgs.Empty; an exception in the handler surfaces as a
    /// TargetInvocationException.
    /// </summary>
    void Click(string handler) { typeof(Form1).GetMethod(handler, Any).Invoke(f, new object[] { null, EventArgs.Empty }); }
    T C<T>(string name) { return (T)typeof(Form1).GetField(name, Any).GetValue(f); }
    string Text(string name) { return C<Control>(name).Text; }

    // ---------------- ConfigIni ----------------

    [Fact]
    public void Read_of_a_missing_file_section_or_key_is_empty()
    {
        var c = new ConfigIni(ini);
        // Nothing has been written yet, so a missing file reads as empty.
        Assert.Equal("", c.Read("A", "k"));
        File.WriteAllText(ini, "[A]\r\nk = v \r\n[B]\r\nx=1\r\n");
        // Section and key match regardless of case, and the spaces around " v " are trimmed.
        Assert.Equal("v", c.Read("a", "K"));
        // x exists only under [B], so the lookup in [A] does not see it.
        Assert.Equal("", c.Read("A", "x"));
        Assert.Equal("", c.Read("C", "k"));
    }

    [Fact]
    public void Write_replaces_in_place_adds_keys_and_sections_and_keeps_other_lines()
    {
        File.WriteAllText(ini, "; note\r\n[A]\r\nk=1\r\nkk=2\r\n\r\n[B]\r\nk=3\r\n");
        var c = new ConfigIni(ini);
        c.Write("A", "k", "9");
        c.Write("A", "new", "4");
        c.Write("C", "k", "5");
        // k changes in place and new=4 goes after A's last key, before the blank line. Section C
        // is added at the end; the comment and [B] stay as they were.
        Assert.Equal(new[] { "; note", "[A]", "k=9", "kk=2", "new=4", "", "[B]", "k=3", "[C]", "k=5" },
                     File.ReadAllLines(ini));
    }

    [Fact]
    public void KeyExists_matches_whole_names_in_that_section_only()
    {
        File.WriteAllText(ini, "[A]\r\nSP_ModeX=1\r\nempty=\r\n[B]\r\nk=1\r\n");
        var c = new ConfigIni(ini);
        // A key with an empty value still exists, and the key name ignores case.
        Assert.True(c.KeyExists("A", "EMPTY"));
        // SP_Mode is only a prefix of SP_ModeX, so it is not a match.
        Assert.False(c.KeyExists("A", "SP_Mode"));
        Assert.False(c.KeyExists("A", "k"));
        Assert.False(c.KeyExists("X", "k"));
    }

    [Fact]
    public void Cyrillic_values_are_kept_in_code_page_1251_and_the_file_can_be_deleted()
    {
        var c = new ConfigIni(ini);
        c.Write("Alert", "AL_LogFileDir", "Журнал");
        Assert.Equal("Журнал", c.Read("Alert", "AL_LogFileDir"));
        // The raw file is decoded as code page 1251 to prove the bytes on disk use that encoding.
        Assert.Contains("Журнал", File.ReadAllText(ini, Encoding.GetEncoding(1251)));
        c.DeleteIniFile();
        Assert.False(File.Exists(ini));
    }

    // ---------------- Prp ----------------

    [Fact]
    public void LoadAll_keeps_the_value_of_a_missing_or_bad_key()
    {
        File.WriteAllText(ini, "[BlankK]\r\nBLK_LeftPoz=55\r\nBLK_TopPoz=abc\r\n[SerialPort]\r\nSP_PortName=/dev/x\r\n");
        // Preset values show that the unparsable "abc" and the absent SP_BaudRate leave the
        // current values alone.
        Prp.BLK_TopPoz = 170; Prp.SP_BaudRate = "115200";
        Prp.LoadAll_Setting();
        Assert.Equal(55, Prp.BLK_LeftPoz);
        Assert.Equal(170, Prp.BLK_TopPoz);
        Assert.Equal("/dev/x", Prp.SP_PortName);
        Assert.Equal("115200", Prp.SP_BaudRate);
    }

    [Fact]
    public void SavePar_writes_every_group_including_the_message_window()
    {
        // The keys come from different groups, and one value is negative, so the round trip covers
        // several sections and signs.
        Prp.AL_Form_Widht = 777; Prp.AL_OnTOP = true; Prp.MI_LastSect = 14; Prp.BLT_VertPozRdBK = -5;
        Prp.SavePar();
        // The values are overwritten before reloading, so the asserts prove the values came from
        // the file.
        Prp.AL_Form_Widht = 1; Prp.AL_OnTOP = false; Prp.MI_LastSect = 1; Prp.BLT_VertPozRdBK = 1;
        Prp.LoadAll_Setting();
        Assert.Equal(777, Prp.AL_Form_Widht);
        Assert.True(Prp.AL_OnTOP);
        Assert.Equal(14, Prp.MI_LastSect);
        Assert.Equal(-5, Prp.BLT_VertPozRdBK);
    }

    // ---------------- Form1 settings jobs ----------------

    [Fact]
    public void Requisition_page_loads_edits_saves_and_a_restart_reads_it_back()
    {
        Prp.BLT_TopPoz = 170;
        NewForm();
        Click("PropertiesToolStripMenuItem_Click");
        var nud = C<NumericUpDown>("NUD_BLT_TopPoz");
        // A stored value of 170 shows as 17: the field shows tenths.
        Assert.Equal(17m, nud.Value);
        // White means unchanged and Save is disabled; an edit turns the field yellow and enables
        // Save.
        Assert.Equal(Color.White, nud.BackColor);
        Assert.False(C<Button>("B_SaveTrb").Enabled);
        nud.Value = 12.5m;
        // Combo index 1 gives a negative sign: 12.5 × 10 = 125, which is saved as -125.
        C<ComboBox>("CmBx_BLT_TopPoz").SelectedIndex = 1;
        Assert.Equal(Color.Yellow, nud.BackColor);
        Assert.True(C<Button>("B_SaveTrb").Enabled);
        Click("B_SaveTrb_Click");
        // The value is cleared so the reload has to come from the file.
        Prp.BLT_TopPoz = 0;
        Prp.LoadAll_Setting();
        Assert.Equal(-125, Prp.BLT_TopPoz);
    }

    [Fact]
    public void Requisition_page_defaults_fill_the_fields_and_cancel_keeps_the_stored_values()
    {
        Prp.BLT_VertPozPrBK = -300;
        NewForm();
        Click("PropertiesToolStripMenuItem_Click");
        // -300 is split into a size of 30 and sign index 1.
        Assert.Equal(30m, C<NumericUpDown>("NUD_BLT_VertPozPrBK").Value);
        Assert.Equal(1, C<ComboBox>("CmBx_BLT_VertPozPrBK").SelectedIndex);
        Click("B_SetDefTrb_Click");
        Assert.Equal(82m, C<NumericUpDown>("NUD_BLT_VertPozPrBK").Value);
        Assert.Equal(0, C<ComboBox>("CmBx_BLT_VertPozPrBK").SelectedIndex);
        Assert.Equal(11.5m, C<NumericUpDown>("NUD_BLT_HorPozPrBK").Value);
        Assert.True(C<Button>("B_SaveTrb").Enabled);
        // Defaults only filled the fields; Cancel leaves Prp as it was and writes no file.
        Click("B_CancelTrb_Click");
        Assert.Equal(-300, Prp.BLT_VertPozPrBK);
        Assert.False(File.Exists(ini));
    }

    [Fact]
    public void Counterfoil_and_RFID_tag_pages_load_and_save()
    {
        Prp.BLK_TopPoz = -35;
        NewForm();
        Click("PropertiesToolStripMenuItem_Click");
        // The third tab is selected before LoadPAR, which loads that page's fields; -35 shows as
        // 3.5 with sign index 1.
        C<TabControl>("tabControl2").SelectedIndex = 2;
        typeof(Form1).GetMethod("LoadPAR", Any).Invoke(f, null);
        Assert.Equal(3.5m, C<NumericUpDown>("NUD_BLK_TopPoz").Value);
        Assert.Equal(1, C<ComboBox>("CmBx_BLK_TopPoz").SelectedIndex);
        Assert.False(C<Button>("B_SaveKor").Enabled);
        C<NumericUpDown>("NUD_BLK_LeftPoz").Value = 20m;
        Click("B_SaveKor_Click");
        C<NumericUpDown>("NUD_BL_VertPozFindRF").Value = 40m;
        Click("B_SaveRF_Click");
        var c = new ConfigIni(ini);
        // 20 is saved as 200, and BLK_TopPoz, left untouched, keeps its stored -35.
        Assert.Equal("200", c.Read("BlankK", "BLK_LeftPoz"));
        Assert.Equal("-35", c.Read("BlankK", "BLK_TopPoz"));
        // 40 in the RFID field is saved as -400, so it is scaled by ten and negative.
        Assert.Equal("-400", c.Read("RFID", "BL_VertPozFindRF"));
    }

    [Fact]
    public void Bar_position_pages_load_save_and_defaults()
    {
        // 790 shows as 79.
        Prp.BLK_VertPozRdBK = 790;
        NewForm();
        Click("SetBarPozToolStripMenuItem_Click");
        Assert.Equal(79m, C<NumericUpDown>("NUD_BLK_VertPozRdBK").Value);
        Assert.Equal(84m, C<NumericUpDown>("NUD_kFndBarVertPoz").Value);
        C<NumericUpDown>("NUD_BLK_VertPozRdBK").Value = 70m;
        Click("B_SaveRBK_Kor_Click");
        Assert.Equal("700", new ConfigIni(ini).Read("BlankK", "BLK_VertPozRdBK"));
        // The defaults button for the other group changes only the BLT fields, shown here as size,
        // sign and horizontal value.
        Click("B_SetDefRBK_Trb_Click");
        Assert.Equal(22m, C<NumericUpDown>("NUD_BLT_VertPozRdBK").Value);
        Assert.Equal(1, C<ComboBox>("CmBx_BLT_VertPozRdBK").SelectedIndex);
        Assert.Equal(85m, C<NumericUpDown>("NUD_BLT_HorPozRdBK").Value);
    }

    [Fact]
    public void Blank_LQS_page_saves_its_choices()
    {
        Prp.BL_LQ_TypeFLG = false;
        NewForm();
        Click("blankLQSToolStripMenuItem_Click");
        Assert.False(C<Button>("B_Save_LQS").Enabled);
        // Changing the radio choice is what enables Save.
        C<RadioButton>("radioButton_LQ_ON").Checked = true;
        Assert.True(C<Button>("B_Save_LQS").Enabled);
        Click("B_Save_LQS_Click");
        Assert.True(Prp.BL_LQ_TypeFLG);
        Assert.Equal("True", new ConfigIni(ini).Read("Blank", "BL_LQ_TypeFLG"));
    }

    [Fact]
    public void Port_page_defaults_and_save()
    {
        NewForm();
        // The serial-port lists are filled first, because the defaults below pick entries from
        // them.
        typeof(Form1).GetMethod("LoadItems_SerialPort", Any).Invoke(f, null);
        Click("portSettingToolStripMenuItem_Click");
        Click("B_DefPortRFID_Click");
        Assert.Equal(2, C<ComboBox>("Cmbx_SP_Mode").SelectedIndex);
        Assert.Equal("None", Text("Cmbx_SP_FlowCtrl"));
        // Printer defaults are applied after the RFID ones and replace them, so the save stores
        // mode 1, RequestToSend and 115200.
        Click("B_DefPortPrinter_Click");
        Click("B_SavePort_Click");
        Assert.Equal(1, Prp.SP_Mode);
        Assert.Equal("RequestToSend", Prp.SP_Handshake);
        Assert.Equal("One", Prp.SP_StopBits);
        var c = new ConfigIni(ini);
        Assert.Equal("115200", c.Read("SerialPort", "SP_BaudRate"));
        Assert.Equal("False", c.Read("SerialPort", "SP_RTS_Fl"));
    }

    [Fact]
    public void Settings_table_creates_reads_writes_and_loads_AllUsers_ini()
    {
        NewForm();
        var list = C<CheckedListBox>("checkedListBox1");
        // Select all, save the checks, clear, then toolStripMenuItem3 reloads the saved checks, so
        // every item comes back checked.
        Click("selectAllToolStripMenuItem_Click");
        Click("saveTabToolStripMenuItem_Click");
        Click("clearAllToolStripMenuItem_Click");
        Assert.Empty(list.CheckedIndices);
        Click("toolStripMenuItem3_Click");
        Assert.Equal(list.Items.Count, list.CheckedIndices.Count);

        // Row 13 of the list is the BLK_TopPoz entry, and selecting it enables Write.
        list.SelectedIndex = 13;
        Assert.Equal("BLK_TopPoz", Text("textBox_Key"));
        Assert.Equal(Prp.BLK_TopPoz.ToString(), Text("textBox_Value"));
        Assert.True(C<Button>("button_WritePar").Enabled);
        C<TextBox>("textBox_Value").Text = "-77";
        // -77 is written to AllUsers.ini, read back into the answer label, checked for existence,
        // and then loaded into Prp.
        Click("button_WritePar_Click");
        Click("button_ReadPar_Click");
        Assert.Equal("ReadPar <-77>", Text("label_Answer"));
        Click("button_ExistPar_Click");
        Assert.Equal("ExistPar True", Text("label_Answer"));
        Click("button_LoadSetting_Click");
        Assert.Equal(-77, Prp.BLK_TopPoz);
    }

    [Fact]
    public void Save_settings_menu_writes_config_ini_and_only_the_keys_already_in_AllUsers_ini()
    {
        // AllUsers.ini lists only AL_Form_Widht, so saving updates that one key and adds no
        // others, while config.ini gets the full set.
        File.WriteAllText(users, "[AllUsersPAR]\r\nAL_Form_Widht=1\r\n");
        Prp.AL_Form_Widht = 777;
        NewForm();
        Click("saveSettingToolStripMenuItem_Click");
        Assert.Equal("777", new ConfigIni(ini).Read("Alert", "AL_Form_Widht"));
        Assert.Equal(new[] { "[AllUsersPAR]", "AL_Form_Widht=777" }, File.ReadAllLines(users));
    }
}
