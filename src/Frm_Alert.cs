/*
 * Collects levelled messages from the calling threads into a shared synchronized queue. A
 * background worker drains that queue every 100 ms, drawing each message in a colour-coded rich
 * text box and appending it to a daily log file. The DPC methods drop anything below DPC_Level,
 * and the worker then filters again by the separate show and log levels. Load must run before the
 * instance DPC methods that take _SemMsgColl, because it creates that semaphore, sets the levels
 * and starts both the worker and a one-second timer that restarts the worker after it fails.
 * Toolbar buttons flip settings held in Prp, and closing the window only hides it unless Windows
 * is shutting down.
 */
namespace TALTEVIO
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public class Frm_Alert : Form
    {
        private IContainer components;
        /// <summary>
        /// Each level has a long and a one-letter constant with the same value; a higher ID is more
        /// severe, and ID_Text at 5 sits above them all.
        /// </summary>
        internal const byte ID_D = 0;
        internal const byte ID_Debug = 0;
        internal const byte ID_E = 3;
        internal const byte ID_Error = 3;
        internal const byte ID_F = 4;
        internal const byte ID_FatalError = 4;
        internal const byte ID_I = 1;
        internal const byte ID_Informacion = 1;
        internal const byte ID_Text = 5;
        internal const byte ID_T = 5;
        internal const byte ID_W = 2;
        internal const byte ID_Warning = 2;
        /// <summary>
        /// Options dialog; it is disposed after every showing and recreated on the next click once
        /// IsDisposed is true.
        /// </summary>
        private Frm_AlertOp FrmAlertOp = new Frm_AlertOp();
        internal static DateTime StartTime;
        internal static TimeSpan RunLength;
        /// <summary>
        /// Lowest message ID the DPC methods queue; it is static, so it is shared with the static
        /// DPC_F and with every instance.
        /// </summary>
        private static byte DPC_Level;
        private string LogFileDate;
        private string LogFileName;
        /// <summary>
        /// When the box holds more than this many characters, ShowMessage cuts the first 12000
        /// before appending.
        /// </summary>
        internal int MAXTERMSIZE = 24000;
        /// <summary>
        /// Pending messages as boxed MSG_ALERT values, shared by every instance; producers append
        /// at the end and the worker removes from the front.
        /// </summary>
        private static ArrayList Msg_Collection = ArrayList.Synchronized(new ArrayList());
        /// <summary>
        /// Log lines are written in code page 1251 rather than the UTF-8 that AppendAllText uses by
        /// default.
        /// </summary>
        private Encoding oEnc1251 = Encoding.GetEncoding(1251);
        private readonly Thread OwnThread = Thread.CurrentThread;  // the thread that made the window
        /// <summary>
        /// Guards the worker's copy-and-remove step against adds from DPC, DPC_D, DPC_I and DPC_W;
        /// it stays null until Load creates it.
        /// </summary>
        public Semaphore _SemMsgColl;
        private BackgroundWorker backgroundWorker1;
        private ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// True while the worker should keep looping; the worker clears it when it catches an
        /// exception, and timer1_Tick sets it again and restarts the worker.
        /// </summary>
        public static bool ThFlg;
        private System.Windows.Forms.Timer timer1;
        private ToolStrip toolStrip1;
        private RichTextBox richTextBox1;
        private ToolStripButton TBB_Bell;
        private ToolStripButton TBB_NBell;
        private ToolStripButton TBB_NOnTop;
        private ToolStripButton TBB_NPopUp;
        private ToolStripButton TBB_Options;
        private ToolStripButton TBB_OnTop;
        private ToolStripButton TBB_PopUp;
        private ToolStripButton TTB_Close;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// When set, FormClosing lets the window close instead of hiding it.
        /// </summary>
        internal static bool WindowsShutDownFLG = false;

        public Frm_Alert()
        {
            this.InitializeComponent();
            // CheckForIllegalCrossThreadCalls is static, so this turns off the cross-thread check
            // for every control in the process, not just this form.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// Runs on a thread-pool thread while ThFlg is true, handling queued messages in order of
        /// arrival.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                while (ThFlg)
                {
                    short id;
                    string str;
                    // The count is read before locking. Messages added after this read are copied
                    // by ToArray but neither removed nor handled, so they stay queued for the next
                    // pass: with 3 counted and a fourth added, items 0 to 2 are handled and
                    // removed and the fourth waits.
                    int count = Msg_Collection.Count;
                    if (count > 0)
                    {
                        // Holding the semaphore keeps DPC, DPC_D, DPC_I and DPC_W from adding
                        // between the copy and the removal.
                        this._SemMsgColl.WaitOne();
                        object[] objArray = Msg_Collection.ToArray();
                        Msg_Collection.RemoveRange(0, count);
                        this._SemMsgColl.Release();
                        for (int i = 0; i < count; i++)
                        {
                            MSG_ALERT msg_alert = (MSG_ALERT) objArray[i];
                            // The byte ID is widened to short to match ShowMessage and the level
                            // comparisons.
                            id = msg_alert._ID;
                            // Each message is shown from AL_ShowLevel and logged from AL_LogLevel.
                            bool show = id >= Prp.AL_ShowLevel;
                            // Text messages carry no timestamp and are drawn whole in the warning
                            // colour. Every other level gets its time in the level colour, then
                            // " - " and the text in the warning colour.
                            if (id == ID_Text && show)
                            {
                                str = msg_alert._Text + "\r\n";
                                this.ShowMessage(str, ID_Warning);
                            }
                            else if (show)
                            {
                                str = msg_alert._Time.ToLongTimeString();
                                this.ShowMessage(str, id);
                                str = " - " + msg_alert._Text + "\r\n";
                                this.ShowMessage(str, ID_Warning);
                            }
                            // The beep and the pop-up follow the show level, so a message that is
                            // only logged makes no sound and does not reveal the window.
                            if (show && Prp.AL_BellON)
                            {
                                Console.Beep(400, 100);
                            }
                            if (show && Prp.AL_PopUP && !Visible)
                            {
                                // Shown on the window's own thread: Mono hangs showing it from this one.
                                BeginInvoke(new MethodInvoker(delegate
                                {
                                    Visible = true;
                                    BringToFront();
                                }));
                            }
                            // Logging has its own level, independent of the show level; text
                            // messages are written without a timestamp and all others as time, " -
                            // ", text.
                            if (Prp.AL_UseLogFile && (id >= Prp.AL_LogLevel))
                            {
                                if (id == ID_Text)
                                {
                                    str = msg_alert._Text;
                                    this.LogMessage(str);
                                }
                                else
                                {
                                    str = msg_alert._Time.ToLongTimeString();
                                    str = str + " - " + msg_alert._Text;
                                    this.LogMessage(str);
                                }
                            }
                        }
                    }
                    // The sleep runs whether or not messages were found, so the queue is checked
                    // about ten times a second.
                    Thread.Sleep(100);
                }
            }
            catch (Exception exception)
            {
                // The error is queued rather than shown; once ThFlg is cleared the loop ends, and
                // the message waits until timer1_Tick restarts the worker within about a second.
                this.DPC_E("Ошибка backgroundWorker1 - " + exception.Message);
                ThFlg = false;
            }
        }

        /// <summary>
        /// An exception from any file stops the remaining deletions and is queued as an error.
        /// </summary>
        private void DeleteOldLog()
        {
            try
            {
                // The cutoff is a name like "<dir>/yyyyMMdd.LSP" for today minus AL_LogFileLim
                // days. The comparison is ordinal per character, so files dated on or before the
                // cutoff sort at or below it. With a limit of 7 on 20240110, 20240103.LSP and
                // earlier are deleted.
                string str = System.IO.Path.Combine(Prp.AL_LogFileDir, DateTime.Now.AddDays(-Prp.AL_LogFileLim).ToString("yyyyMMdd") + ".LSP");
                foreach (string str2 in System.IO.Directory.GetFiles(Prp.AL_LogFileDir, "*.LSP"))
                {
                    if (string.Compare(str2, str) <= 0)
                    {
                        System.IO.File.Delete(str2);
                        this.DPC_I("Журнал <" + str2 + "> удален");
                    }
                }
            }
            catch (Exception exception)
            {
                this.DPC_E("Ошибка удаления журнала - " + exception.Message);
            }
        }

        /// <summary>
        /// Each DPC method builds a MSG_ALERT stamped with the current time and appends it to the
        /// shared queue; they differ only in ID and in whether they take the semaphore.
        /// </summary>
        public void DPC(string Data)
        {
            // DPC_Level is the lowest ID accepted, and a message passes when its ID is at least
            // DPC_Level. Text messages pass at every level up to ID_Text.
            if (ID_Text >= DPC_Level)
            {
                MSG_ALERT msg_alert;
                msg_alert._ID = ID_Text;
                msg_alert._Text = Data;
                msg_alert._Time = DateTime.Now;
                this._SemMsgColl.WaitOne();
                Msg_Collection.Add(msg_alert);
                this._SemMsgColl.Release();
            }
        }

        public void DPC_D(string Data)
        {
            // Debug is ID 0, so it passes only when DPC_Level is 0.
            if (ID_Debug >= DPC_Level)
            {
                MSG_ALERT msg_alert;
                msg_alert._ID = ID_Debug;
                msg_alert._Text = Data;
                msg_alert._Time = DateTime.Now;
                this._SemMsgColl.WaitOne();
                Msg_Collection.Add(msg_alert);
                this._SemMsgColl.Release();
            }
        }

        public void DPC_E(string Data)
        {
            // Errors pass when DPC_Level is 3 or lower.
            if (ID_Error >= DPC_Level)
            {
                MSG_ALERT msg_alert;
                msg_alert._ID = ID_Error;
                msg_alert._Text = Data;
                msg_alert._Time = DateTime.Now;
                // Unlike the other DPC methods, this one adds without taking _SemMsgColl (the queue
                // itself is synchronized). It is also called from inside the worker's catch and
                // from LogMessage.
                Msg_Collection.Add(msg_alert);
            }
        }

        /// <summary>
        /// This method is static so it can be called without an instance, and it adds without the
        /// semaphore; the queue itself is synchronized.
        /// </summary>
        public static void DPC_F(string Data)
        {
            if (ID_FatalError >= DPC_Level)
            {
                MSG_ALERT msg_alert;
                msg_alert._ID = ID_FatalError;
                msg_alert._Text = Data;
                msg_alert._Time = DateTime.Now;
                Msg_Collection.Add(msg_alert);
            }
        }

        public void DPC_I(string Data)
        {
            if (ID_Informacion >= DPC_Level)
            {
                MSG_ALERT msg_alert;
                msg_alert._ID = ID_Informacion;
                msg_alert._Text = Data;
                msg_alert._Time = DateTime.Now;
                this._SemMsgColl.WaitOne();
                Msg_Collection.Add(msg_alert);
                this._SemMsgColl.Release();
            }
        }

        public void DPC_W(string Data)
        {
            if (ID_Warning >= DPC_Level)
            {
                MSG_ALERT msg_alert;
                msg_alert._ID = ID_Warning;
                msg_alert._Text = Data;
                msg_alert._Time = DateTime.Now;
                this._SemMsgColl.WaitOne();
                Msg_Collection.Add(msg_alert);
                this._SemMsgColl.Release();
            }
        }

        /// <summary>
        /// Exceptions raised while disposing are swallowed, so none propagates out of Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch
            {
            }
        }

        private void Frm_Alert_Activated(object sender, EventArgs e)
        {
            this.BringToFront();
        }

        /// <summary>
        /// A close by the user or the program is cancelled and the window hidden, so the form, its
        /// worker and its queue survive. Only a Windows shutdown or WindowsShutDownFLG lets it
        /// close, and the reason is then queued as an error.
        /// </summary>
        private void Frm_Alert_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((e.CloseReason != CloseReason.WindowsShutDown) && !WindowsShutDownFLG)
            {
                e.Cancel = true;
                Hide();
                return;
            }
            this.DPC_E("Frm_Alert_FormClosing - " + e.CloseReason.ToString());
        }

        /// <summary>
        /// The log path and levels are set before the semaphore is made usable and before the
        /// worker starts, so the worker never runs against an unset level or lock.
        /// </summary>
        private void Frm_Alert_Load(object sender, EventArgs e)
        {
            // The "%App_Path%" placeholder is replaced by Form1.App_Path, which is neither checked
            // nor created; any other directory is created when missing.
            if (Prp.AL_LogFileDir == "%App_Path%")
            {
                Prp.AL_LogFileDir = Form1.App_Path;
            }
            else if (!System.IO.Directory.Exists(Prp.AL_LogFileDir))
            {
                System.IO.Directory.CreateDirectory(Prp.AL_LogFileDir);
            }
            this.LogFileDate = DateTime.Now.ToString("yyyyMMdd");
            this.LogFileName = System.IO.Path.Combine(Prp.AL_LogFileDir, this.LogFileDate + ".LSP");
            DPC_Level = Prp.AL_ShowLevel;
            // When logging is on, the accept level drops to the lower of the show and log levels,
            // so messages wanted only in the file are still queued.
            if (Prp.AL_UseLogFile && (Prp.AL_ShowLevel > Prp.AL_LogLevel))
            {
                // For example, show level 2 and log level 0 with logging on give a DPC_Level of 0,
                // so debug messages reach the file but not the box.
                DPC_Level = Prp.AL_LogLevel;
            }
            this.UpDateTBB();
            base.Height = Prp.AL_Form_Height;
            base.Width = Prp.AL_Form_Widht;
            base.Top = Prp.AL_Form_Top;
            base.Left = Prp.AL_Form_Left;
            // Created with no free slot and then released once, which gives a count of 1 so it
            // acts as a mutex.
            this._SemMsgColl = new Semaphore(0, 1);
            this._SemMsgColl.Release();
            ThFlg = true;
            this.backgroundWorker1.RunWorkerAsync();
            this.timer1.Start();
            // Old logs are deleted once per load, after the worker starts, so the deletion notices
            // pass through the queue.
            this.DeleteOldLog();
        }

        /// <summary>
        /// Saves the new bounds to Prp after a move or resize, so the next Load restores them.
        /// </summary>
        private void Frm_Alert_ResizeEnd(object sender, EventArgs e)
        {
            Prp.AL_Form_Height = Height;
            Prp.AL_Form_Widht = Width;
            Prp.AL_Form_Top = Top;
            Prp.AL_Form_Left = Left;
        }

        /// <summary>
        /// Builds the toolbar (close, paired on-top, pop-up and bell buttons, options) and the
        /// docked rich text box with its copy, show-colours and clear menu, and wires the worker,
        /// the 1000 ms timer and the form events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_Alert));
            this.toolStrip1 = new ToolStrip();
            this.TTB_Close = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.TBB_OnTop = new ToolStripButton();
            this.TBB_NOnTop = new ToolStripButton();
            this.TBB_PopUp = new ToolStripButton();
            this.TBB_NPopUp = new ToolStripButton();
            this.TBB_Bell = new ToolStripButton();
            this.TBB_NBell = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.TBB_Options = new ToolStripButton();
            this.richTextBox1 = new RichTextBox();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripMenuItem();
            this.backgroundWorker1 = new BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            base.SuspendLayout();
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.TTB_Close, this.toolStripSeparator1, this.TBB_OnTop, this.TBB_NOnTop, this.TBB_PopUp, this.TBB_NPopUp, this.TBB_Bell, this.TBB_NBell, this.toolStripSeparator2, this.TBB_Options });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(659, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            this.TTB_Close.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.TTB_Close.Image = (Image) resources.GetObject("TTB_Close.Image");
            this.TTB_Close.ImageTransparentColor = Color.Magenta;
            this.TTB_Close.Name = "TTB_Close";
            this.TTB_Close.Size = new Size(23, 22);
            this.TTB_Close.ToolTipText = "Закрыть окно сообщений";
            this.TTB_Close.Click += new EventHandler(this.TTB_Close_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            this.TBB_OnTop.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.TBB_OnTop.Image = (Image) resources.GetObject("TBB_OnTop.Image");
            this.TBB_OnTop.ImageTransparentColor = Color.Magenta;
            this.TBB_OnTop.Name = "TBB_OnTop";
            this.TBB_OnTop.Size = new Size(23, 22);
            this.TBB_OnTop.ToolTipText = "Всегда наверху";
            this.TBB_OnTop.Click += new EventHandler(this.TBB_OnTop_Click);
            this.TBB_NOnTop.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.TBB_NOnTop.Image = (Image) resources.GetObject("TBB_NOnTop.Image");
            this.TBB_NOnTop.ImageTransparentColor = Color.Magenta;
            this.TBB_NOnTop.Name = "TBB_NOnTop";
            this.TBB_NOnTop.Size = new Size(23, 22);
            this.TBB_NOnTop.ToolTipText = "Всегда наверху";
            this.TBB_NOnTop.Visible = false;
            this.TBB_NOnTop.Click += new EventHandler(this.TBB_NOnTop_Click);
            this.TBB_PopUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.TBB_PopUp.Image = (Image) resources.GetObject("TBB_PopUp.Image");
            this.TBB_PopUp.ImageTransparentColor = Color.Magenta;
            this.TBB_PopUp.Name = "TBB_PopUp";
            this.TBB_PopUp.Size = new Size(23, 22);
            this.TBB_PopUp.ToolTipText = "Всплывать при новом сообщении";
            this.TBB_PopUp.Click += new EventHandler(this.TBB_PopUp_Click);
            this.TBB_NPopUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.TBB_NPopUp.Image = (Image) resources.GetObject("TBB_NPopUp.Image");
            this.TBB_NPopUp.ImageTransparentColor = Color.Magenta;
            this.TBB_NPopUp.Name = "TBB_NPopUp";
            this.TBB_NPopUp.Size = new Size(23, 22);
            this.TBB_NPopUp.ToolTipText = "Всплывать при новом сообщении";
            this.TBB_NPopUp.Visible = false;
            this.TBB_NPopUp.Click += new EventHandler(this.TBB_NPopUp_Click);
            this.TBB_Bell.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.TBB_Bell.Image = (Image) resources.GetObject("TBB_Bell.Image");
            this.TBB_Bell.ImageTransparentColor = Color.Magenta;
            this.TBB_Bell.Name = "TBB_Bell";
            this.TBB_Bell.Size = new Size(23, 22);
            this.TBB_Bell.ToolTipText = "Сопровождать звуком";
            this.TBB_Bell.Click += new EventHandler(this.TBB_Bell_Click);
            this.TBB_NBell.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.TBB_NBell.Image = (Image) resources.GetObject("TBB_NBell.Image");
            this.TBB_NBell.ImageTransparentColor = Color.Magenta;
            this.TBB_NBell.Name = "TBB_NBell";
            this.TBB_NBell.Size = new Size(23, 22);
            this.TBB_NBell.ToolTipText = "Сопровождать звуком";
            this.TBB_NBell.Visible = false;
            this.TBB_NBell.Click += new EventHandler(this.TBB_NBell_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            this.TBB_Options.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.TBB_Options.Image = (Image) resources.GetObject("TBB_Options.Image");
            this.TBB_Options.ImageTransparentColor = Color.Magenta;
            this.TBB_Options.Name = "TBB_Options";
            this.TBB_Options.Size = new Size(23, 22);
            this.TBB_Options.Text = "toolStripButton1";
            this.TBB_Options.ToolTipText = "Настройка окна сообщений";
            this.TBB_Options.Click += new EventHandler(this.TBB_Options_Click);
            this.richTextBox1.BackColor = SystemColors.Info;
            this.richTextBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.Font = new Font("Consolas", 10.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.richTextBox1.Location = new Point(0, 25);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new Size(659, 372);
            this.richTextBox1.TabIndex = 6;
            this.richTextBox1.Text = "";
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem2, this.toolStripMenuItem3 });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(186, 76);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(185, 24);
            this.toolStripMenuItem1.Text = "Копировать";
            this.toolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click);
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(185, 24);
            this.toolStripMenuItem2.Text = "Показать цвета";
            this.toolStripMenuItem2.Click += new EventHandler(this.toolStripMenuItem2_Click);
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new Size(185, 24);
            this.toolStripMenuItem3.Text = "Очистить";
            this.toolStripMenuItem3.Click += new EventHandler(this.toolStripMenuItem3_Click);
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            base.AutoScaleDimensions = new SizeF(8f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(659, 397);
            base.Controls.Add(this.richTextBox1);
            base.Controls.Add(this.toolStrip1);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Name = "Frm_Alert";
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "Окно сообщений";
            base.Activated += new EventHandler(this.Frm_Alert_Activated);
            base.FormClosing += new FormClosingEventHandler(this.Frm_Alert_FormClosing);
            base.Load += new EventHandler(this.Frm_Alert_Load);
            base.ResizeEnd += new EventHandler(this.Frm_Alert_ResizeEnd);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Appends one CRLF-terminated line to the day's file, switching to a new yyyyMMdd.LSP name
        /// when the date has changed since the last write.
        /// </summary>
        public void LogMessage(string Data)
        {
            if (this.LogFileDate != DateTime.Now.ToString("yyyyMMdd"))
            {
                this.LogFileDate = DateTime.Now.ToString("yyyyMMdd");
                this.LogFileName = System.IO.Path.Combine(Prp.AL_LogFileDir, this.LogFileDate + ".LSP");
            }
            try
            {
                System.IO.File.AppendAllText(this.LogFileName, Data + "\r\n", this.oEnc1251);
            }
            catch (Exception exception)
            {
                // After a write failure file logging is turned off, so the queued error is only
                // shown and later messages are not written until logging is enabled again.
                string data = "Out to Log Error - " + exception.Message;
                this.DPC_E(data);
                Prp.AL_UseLogFile = false;
            }
        }

        /// <summary>
        /// Appends Data at the end of the box in the colour for ID; the worker draws every message
        /// body in the warning blue and colours only the time by level.
        /// </summary>
        public void ShowMessage(string Data, short ID)
        {
            // Drawn on the window's own thread: Mono's X11 driver deadlocks when the worker scrolls the
            // box. On Mono InvokeRequired stays false while the window is being created (Load).
            if (Thread.CurrentThread != OwnThread) { BeginInvoke(new Action<string, short>(ShowMessage), Data, ID); return; }
            // For example, at 24001 characters the first 12000 are cut, leaving 12001, and then
            // Data is appended.
            if (this.richTextBox1.Text.Length > this.MAXTERMSIZE)
            {
                this.richTextBox1.Select(0, 12000);
                this.richTextBox1.SelectedText = "";
            }
            // Moving the caret to the end makes the SelectedText assignment below append with the
            // colour chosen by the switch.
            this.richTextBox1.SelectionStart = this.richTextBox1.Text.Length;
            switch (ID)
            {
                case ID_Debug:
                    this.richTextBox1.SelectionColor = Color.SeaGreen;
                    break;

                case ID_Informacion:
                    this.richTextBox1.SelectionColor = Color.Black;
                    break;

                case ID_Warning:
                    this.richTextBox1.SelectionColor = Color.Blue;
                    break;

                case ID_Error:
                case ID_FatalError:
                    this.richTextBox1.SelectionColor = Color.Red;
                    break;

                // Text (ID 5) and any unknown ID draw in black; the worker passes ID_Warning for
                // text messages, so it never reaches this branch with ID 5.
                default:
                    this.richTextBox1.SelectionColor = Color.Black;
                    break;
            }
            this.richTextBox1.SelectedText = Data;
        }

        /// <summary>
        /// StartTime is static, so only one StartT/StopT interval is timed at once across all
        /// instances.
        /// </summary>
        public void StartT()
        {
            this.DPC("StartT");
            StartTime = DateTime.Now;
        }

        public void StopT()
        {
            // The minutes come from TotalMinutes truncated to an int, and the seconds and
            // milliseconds from the remainder.
            RunLength = DateTime.Now.Subtract(StartTime);
            // For example, 1 min 5.042 s is shown as "StopT 1.5.042".
            this.DPC("StopT " + ((int) RunLength.TotalMinutes).ToString("#0") + '.' + RunLength.Seconds.ToString("#0") + '.' + RunLength.Milliseconds.ToString("000"));
        }

        /// <summary>
        /// Fires every second on the UI thread; when ThFlg has been cleared it restarts the worker
        /// and announces the restart as a fatal message with a beep.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!ThFlg)
            {
                ThFlg = true;
                this.backgroundWorker1.RunWorkerAsync();
                DPC_F("ReStart backgroundWorker1");
                Console.Beep();
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.richTextBox1.Copy();
        }

        /// <summary>
        /// Queues one sample at each level so the colours can be compared; each sample appears only
        /// if DPC_Level and the show level allow it.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.DPC_D("Отладка");
            this.DPC_I("Информационное сообщение");
            this.DPC_W("Предупреждение");
            this.DPC_E("Ошибка");
            DPC_F("Фатальная ошибка");
            this.DPC("Текстовое сообщение");
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            this.richTextBox1.Clear();
        }

        /// <summary>
        /// Each setting has a pair of buttons with one of them visible; clicking the visible one
        /// sets the opposite state, and UpDateTBB swaps which button shows.
        /// </summary>
        private void TBB_Bell_Click(object sender, EventArgs e)
        {
            Prp.AL_BellON = false;
            this.UpDateTBB();
        }

        private void TBB_NBell_Click(object sender, EventArgs e)
        {
            Prp.AL_BellON = true;
            this.UpDateTBB();
        }

        private void TBB_NOnTop_Click(object sender, EventArgs e)
        {
            Prp.AL_OnTOP = true;
            this.UpDateTBB();
        }

        private void TBB_NPopUp_Click(object sender, EventArgs e)
        {
            Prp.AL_PopUP = true;
            this.UpDateTBB();
        }

        /// <summary>
        /// On OK the log path and levels are rebuilt as in Load and Form1.SaveAlertFL is set; the
        /// dialog is disposed either way.
        /// </summary>
        private void TBB_Options_Click(object sender, EventArgs e)
        {
            if (this.FrmAlertOp.IsDisposed)
            {
                this.FrmAlertOp = new Frm_AlertOp();
            }
            DialogResult result = this.FrmAlertOp.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (Prp.AL_LogFileDir == "%App_Path%")
                {
                    Prp.AL_LogFileDir = Form1.App_Path;
                }
                // CreateDirectory does nothing when the directory already exists, so it can run
                // unconditionally here.
                System.IO.Directory.CreateDirectory(Prp.AL_LogFileDir);
                this.LogFileDate = DateTime.Now.ToString("yyyyMMdd");
                this.LogFileName = System.IO.Path.Combine(Prp.AL_LogFileDir, this.LogFileDate + ".LSP");
                DPC_Level = Prp.AL_ShowLevel;
                if (Prp.AL_UseLogFile && (Prp.AL_ShowLevel > Prp.AL_LogLevel))
                {
                    DPC_Level = Prp.AL_LogLevel;
                }
                this.UpDateTBB();
                Form1.SaveAlertFL = true;
            }
            this.FrmAlertOp.Dispose();
        }

        private void TBB_OnTop_Click(object sender, EventArgs e)
        {
            Prp.AL_OnTOP = false;
            this.UpDateTBB();
        }

        private void TBB_PopUp_Click(object sender, EventArgs e)
        {
            Prp.AL_PopUP = false;
            this.UpDateTBB();
        }

        private void TTB_Close_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Shows exactly one button of each pair according to Prp and applies AL_OnTOP to TopMost.
        /// </summary>
        private void UpDateTBB()
        {
            this.TBB_Bell.Visible = Prp.AL_BellON;
            this.TBB_NBell.Visible = !Prp.AL_BellON;
            this.TBB_OnTop.Visible = Prp.AL_OnTOP;
            this.TBB_NOnTop.Visible = !Prp.AL_OnTOP;
            base.TopMost = Prp.AL_OnTOP;
            this.TBB_PopUp.Visible = Prp.AL_PopUP;
            this.TBB_NPopUp.Visible = !Prp.AL_PopUP;
        }

        /// <summary>
        /// One queued message: its level ID, the time it was queued, and its text.
        /// </summary>
        internal struct MSG_ALERT
        {
            internal byte _ID;
            internal DateTime _Time;
            internal string _Text;
        }
    }
}
