using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TALTEVIO.Tests
{
    // Each menu job through the real main window, shown on the display.
    public class MainWindowTests : IDisposable
    {
        const BindingFlags Own = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        readonly string dir = Path.Combine(Path.GetTempPath(), "mw_" + Guid.NewGuid().ToString("N"));
        readonly Form1 f;
        // The settings the tests change, put back for the tests that follow.
        readonly FieldInfo[] prp = typeof(Prp).GetFields(BindingFlags.Static | BindingFlags.Public);
        readonly object[] saved;
        Form answered;
        Timer answering;                            // stopped with the test, so it answers no later one

        public MainWindowTests()
        {
            saved = prp.Select(x => x.GetValue(null)).ToArray();
            Directory.CreateDirectory(dir);
            Form1.ExDir = dir;
            f = new Form1();
            f.Show();
            Application.DoEvents();
            Form1.IniFile_Path = Path.Combine(dir, "config.ini");
            typeof(Form1).GetField("cfg", Own).SetValue(f, new ConfigIni(Path.Combine(dir, "AllUsers.ini")));
            Prp.SP_PortName = Path.Combine(dir, "noport");
        }

        public void Dispose()
        {
            if (answering != null) answering.Stop();
            Get<FileStream>("fs_Run").Close();
            MessageWindow.Close(Get<Form>("FrmAlert"));
            f.Dispose();
            Directory.Delete(dir, true);
            for (int i = 0; i < prp.Length; i++) prp[i].SetValue(null, saved[i]);
        }

        T Get<T>(string name) { return (T)typeof(Form1).GetField(name, Own).GetValue(f); }
        void Click(string item) { Get<ToolStripItem>(item).PerformClick(); Application.DoEvents(); }
        TabControl Tabs { get { return Get<TabControl>("tabControl1"); } }

        void ShowsOnly(string page)
        {
            Assert.True(Tabs.Visible);
            Assert.Equal(1, Tabs.TabCount);
            Assert.Same(Get<TabPage>(page), Tabs.SelectedTab);
        }

        // Answers the modal window that matches, once it is shown, with the given result.
        void Answer(Func<Form, bool> which, DialogResult r)
        {
            var t = answering = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                var m = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Modal && which(x));
                if (m == null) return;
                t.Stop();
                answered = m;
                m.DialogResult = r;
            };
            t.Start();
        }

        [Fact]
        public void StartsWithNoPageAndTheServiceItemsHidden()
        {
            Assert.False(Tabs.Visible);
            Assert.Same(Get<ContextMenuStrip>("contextMenuStrip1"), Get<Label>("label_PrStatus").ContextMenuStrip);
            Assert.False(Get<ToolStripItem>("rFIDToolStripMenuItem").Available);
            Assert.False(Get<ToolStripItem>("execInstrToolStripMenuItem").Available);
            Assert.False(Get<ToolStripItem>("workModeToolStripMenuItem").Enabled);
        }

        [Fact]
        public void PropertiesShowsTheRequisitionPageWithItsSettings()
        {
            Prp.BLT_LeftPoz = 123;
            Prp.BLT_VertPozPrBK = -450;
            Click("PropertiesToolStripMenuItem");
            ShowsOnly("tabPage1");
            Assert.Same(Get<TabPage>("tabPage5"), Get<TabControl>("tabControl2").SelectedTab);
            Assert.Equal(12.3m, Get<NumericUpDown>("NUD_BLT_LeftPoz").Value);
            Assert.Equal(45m, Get<NumericUpDown>("NUD_BLT_VertPozPrBK").Value);
            Assert.Equal(1, Get<ComboBox>("CmBx_BLT_VertPozPrBK").SelectedIndex);
        }

        [Fact]
        public void RequisitionPageSavesAnEditedPositionAndCloses()
        {
            Prp.BLT_HorPozPrBK = 115;
            Click("PropertiesToolStripMenuItem");
            var save = Get<Button>("B_SaveTrb");
            Assert.False(save.Enabled);
            Get<NumericUpDown>("NUD_BLT_HorPozPrBK").Value = 20.5m;
            Assert.True(save.Enabled);
            save.PerformClick();
            Assert.Equal(205, Prp.BLT_HorPozPrBK);
            Assert.False(Tabs.Visible);
        }

        [Fact]
        public void CounterfoilTabLoadsItsOwnSettings()
        {
            Prp.BLK_LeftPoz = 150;
            Click("PropertiesToolStripMenuItem");
            Get<TabControl>("tabControl2").SelectedIndex = 2;
            Assert.Equal(15m, Get<NumericUpDown>("NUD_BLK_LeftPoz").Value);
        }

        [Fact]
        public void BarcodePositionsShowsTheReadPage()
        {
            Prp.BLK_HorPozRdBK = 456;
            Click("SetBarPozToolStripMenuItem");
            ShowsOnly("tabPage2");
            Assert.Equal(45.6m, Get<NumericUpDown>("NUD_BLK_HorPozRdBK").Value);
        }

        [Fact]
        public void PortSettingsShowsThePortPageAndItsDefaults()
        {
            Click("portSettingToolStripMenuItem");
            ShowsOnly("tabPage4");
            var mode = Get<ComboBox>("Cmbx_SP_Mode");
            Get<Button>("B_DefPortRFID").PerformClick();
            Assert.Equal(2, mode.SelectedIndex);
            Get<Button>("B_DefPortPrinter").PerformClick();
            Assert.Equal(1, mode.SelectedIndex);
        }

        [Fact]
        public void PrintParametersShowsThePrintPage()
        {
            Prp.BL_LQ_TypeFLG = true;
            Click("blankLQSToolStripMenuItem");
            ShowsOnly("tabPage10");
            Assert.True(Get<RadioButton>("radioButton_LQ_ON").Checked);
        }

        [Fact]
        public void ZonaShowsTheZonePage()
        {
            Click("zonaControlToolStripMenuItem");
            ShowsOnly("tabPage3");
        }

        [Fact]
        public void LogHidesAndShowsTheMessageWindow()
        {
            var alert = Get<Form>("FrmAlert");
            Click("HideToolStripMenuItem");
            Assert.False(alert.Visible);
            Click("ShowToolStripMenuItem");
            Assert.True(alert.Visible);
        }

        [Fact]
        public void AboutOpensTheAboutBox()
        {
            Answer(x => x is FormAbout, DialogResult.OK);
            Click("AboutToolStripMenuItem");
            Assert.IsType<FormAbout>(answered);
        }

        [Fact]
        public void ExitAsksAndCancelKeepsTheWindow()
        {
            Answer(x => x.Text == "ВЫХОД", DialogResult.Cancel);
            Click("ExitToolStripMenuItem");
            Assert.NotNull(answered);
            Assert.True(f.Visible);
        }

        [Fact]
        public void StatusLabelMenuSwitchesServiceModeOnAndOff()
        {
            Answer(x => x.Text == "ВНИМАНИЕ", DialogResult.Yes);
            Click("testModeToolStripMenuItem");
            Assert.NotNull(answered);
            Assert.True(Get<ToolStripItem>("rFIDToolStripMenuItem").Available);
            Assert.True(Get<ToolStripItem>("execInstrToolStripMenuItem").Available);
            Click("workModeToolStripMenuItem");
            Assert.False(Get<ToolStripItem>("rFIDToolStripMenuItem").Available);
            Assert.False(Get<ToolStripItem>("workModeToolStripMenuItem").Enabled);
        }

        [Fact]
        public void SettingsTableWritesReadsAndFindsAKey()
        {
            Get<TabControl>("tabControl4").SelectedIndex = 2;
            Get<ToolStripItem>("rFIDToolStripMenuItem").Visible = true;
            Click("rFIDToolStripMenuItem");
            ShowsOnly("tabPage14");
            Get<TextBox>("textBox_Section").Text = "Test";
            Get<TextBox>("textBox_Key").Text = "Key";
            Get<TextBox>("textBox_Value").Text = "V1";
            var answer = Get<Label>("label_Answer");
            Get<Button>("button_WritePar").PerformClick();
            Get<Button>("button_ExistPar").PerformClick();
            Assert.Equal("ExistPar True", answer.Text);
            Get<Button>("button_ReadPar").PerformClick();
            Assert.Equal("ReadPar <V1>", answer.Text);
        }
    }
}
