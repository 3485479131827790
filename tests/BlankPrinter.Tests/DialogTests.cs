/*
 * Tests the About dialog, the sheet-load wait dialog, the message-window options dialog and the
 * message window itself, all on the test thread, by reaching private controls and click handlers
 * through reflection. The constructor snapshots every public static Prp field, then sets quiet
 * defaults that point logging at a per-test temp folder; Dispose closes the window, restores the
 * snapshot and Form1's statics, and deletes the folder. Modal dialogs are answered by a timer that
 * OnDialog arms before ShowDialog blocks, and asynchronous output is awaited with WaitFor, which
 * pumps messages between checks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TALTEVIO;
using TALTEVIO.Tests;
using Xunit;

// The About, sheet-load wait and message-window option dialogs, and the message window's jobs.
public class DialogTests : IDisposable
{
   /// <summary>
   /// A fresh folder per test instance keeps one test's log files out of another's checks.
   /// </summary>
   readonly string dir = Path.Combine( Path.GetTempPath( ),"dlgtest_" + Guid.NewGuid( ).ToString( "N" ) );
   /// <summary>
   /// Captured so the Log menu test can repoint ExDir and Dispose can put it back.
   /// </summary>
   readonly string exDir = Form1.ExDir;
   readonly Dictionary<FieldInfo,object> saved = new Dictionary<FieldInfo,object>( );
   Frm_Alert alert;

   public DialogTests( )
   {
      Directory.CreateDirectory( dir );
      // The snapshot is taken before the overrides below, so Dispose restores the real settings
      // rather than these test defaults.
      foreach( FieldInfo fi in typeof( Prp ).GetFields( BindingFlags.Static | BindingFlags.Public ) )
         saved[fi] = fi.GetValue( null );
      // Both levels start at 0 and file logging, topmost, popup and bell start off; each test
      // raises only what it checks.
      Prp.AL_ShowLevel = 0; Prp.AL_LogLevel = 0; Prp.AL_LogFileLim = 30;
      Prp.AL_UseLogFile = false; Prp.AL_LogFileDir = dir;
      Prp.AL_OnTOP = false; Prp.AL_PopUP = false; Prp.AL_BellON = false;
   }

   public void Dispose( )
   {
      if( alert != null )
         MessageWindow.Close( alert );
      foreach( var kv in saved ) kv.Key.SetValue( null,kv.Value );
      Form1.SaveAlertFL = false;          // else a later Form1 saves these settings
      Form1.ExDir = exDir;
      // Recursive, because the Options test creates a logs subfolder inside dir.
      Directory.Delete( dir,true );
   }

   /// <summary>
   /// Reads a private instance field by name; a wrong name makes GetField return null and the call
   /// throws NullReferenceException.
   /// </summary>
   static T Field<T>( object o,string name )
   {
      return (T)o.GetType( ).GetField( name,BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( o );
   }

   /// <summary>
   /// Invokes a private event handler as a click would, with a null sender and empty args, so the
   /// handler must accept two parameters.
   /// </summary>
   static void Call( object o,string name )
   {
      o.GetType( ).GetMethod( name,BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( o,new object[] { null,EventArgs.Empty } );
   }

   // Pumps events until cond holds (or 5 s pass).
   static bool WaitFor( Func<bool> cond )
   {
      for( int i = 0; i < 100 && !cond( ); i++ ) { Application.DoEvents( ); Thread.Sleep( 50 ); }
      // The final check reports whether cond held after the last pump, so callers can assert on
      // the result.
      return cond( );
   }

   // Runs act on the first open form of type T from a timer, for closing modal dialogs.
   static void OnDialog<T>( Action<T> act ) where T : Form
   {
      // Armed before ShowDialog is called, because the modal loop pumps this timer's Tick while
      // the caller is blocked.
      var t = new System.Windows.Forms.Timer { Interval = 200 };
      t.Tick += ( s,e ) =>
      {
         foreach( Form f in Application.OpenForms )
            if( f is T && f.Visible ) { t.Stop( ); t.Dispose( ); act( (T)f ); return; }
      };
      t.Start( );
   }

   Frm_Alert ShowAlert( )
   {
      // Kept in a field so Dispose closes the window even when an assertion fails.
      alert = new Frm_Alert( );
      alert.Show( );
      Application.DoEvents( );
      return alert;
   }

   // Today's log file in folder d, read in code page 1251 as it is written.
   static string Log( string d )
   {
      string f = Path.Combine( d,DateTime.Now.ToString( "yyyyMMdd" ) + ".LSP" );
      // An empty string for a missing file lets Contains checks fail quietly while WaitFor keeps
      // polling.
      return File.Exists( f ) ? File.ReadAllText( f,System.Text.Encoding.GetEncoding( 1251 ) ) : "";
   }

   string Screen => Field<RichTextBox>( alert,"richTextBox1" ).Text;

   [Fact]
   public void About_ShowsTitleAndVersion_ButtonClosesIt_AndItShowsAgain( )
   {
      var about = new FormAbout( );
      // Shown twice because a form closed after ShowDialog is hidden rather than disposed, so it
      // must open again; it is disposed explicitly at the end.
      for( int n = 0; n < 2; n++ )
      {
         OnDialog<FormAbout>( f => Field<Button>( f,"button_Close" ).PerformClick( ) );
         Assert.Equal( DialogResult.OK,about.ShowDialog( ) );
      }
      var asm = typeof( FormAbout ).Assembly;
      Assert.Equal( asm.GetCustomAttribute<AssemblyProductAttribute>( ).Product,Field<Label>( about,"label_Title" ).Text );
      Assert.Contains( asm.GetCustomAttribute<AssemblyInformationalVersionAttribute>( ).InformationalVersion,Field<Label>( about,"label_Version" ).Text );
      about.Dispose( );
   }

   [Fact]
   public void PrDoc_ShowsHeadAndText_CancelSetsAbortLoadFlg( )
   {
      // The newline checks that the label keeps multi-line text unchanged.
      Prp.HeadFrm = "Загрузка листа для печати"; Prp.TextFrm = "Вставьте в принтер лист\nформата A4";
      Prp.AbortLoadFlg = false;
      var frm = new FrmPrDoc( );
      frm.Show( );
      Application.DoEvents( );
      Assert.Equal( Prp.HeadFrm,frm.Text );
      Assert.Equal( Prp.TextFrm,Field<Label>( frm,"label_Text" ).Text );
      // Cancel only raises the flag; the form stays open until closed below.
      Field<Button>( frm,"button_Cancel" ).PerformClick( );
      Assert.True( Prp.AbortLoadFlg );
      frm.Close( );                                // as PR_LoadD does; it then makes a new one
      Assert.True( frm.IsDisposed );
   }

   [Fact]
   public void AlertOp_Cancel_ChangesNothing( )
   {
      var op = new Frm_AlertOp( );
      OnDialog<Frm_AlertOp>( f =>
      {
         // These edits are made inside the dialog before Cancel; the asserts below show that none
         // reached Prp.
         Field<ComboBox>( f,"CmBx_ShowLevel" ).SelectedIndex = 4;
         Field<CheckBox>( f,"ChBx_UseLogFile" ).Checked = true;
         Field<TextBox>( f,"TxBx_LogFileDir" ).Text = "elsewhere";
         Field<Button>( f,"B_Cancel" ).PerformClick( );
      } );
      Assert.Equal( DialogResult.Cancel,op.ShowDialog( ) );
      op.Dispose( );
      Assert.Equal( 0,Prp.AL_ShowLevel );
      Assert.False( Prp.AL_UseLogFile );
      Assert.Equal( dir,Prp.AL_LogFileDir );
   }

   // Through the toolbar's Options button: OK stores every setting, the window applies them at
   // once (a new log folder is made and used) and marks them for saving.
   [Fact]
   public void Options_OK_StoresSettings_AndMessageWindowAppliesThem( )
   {
      ShowAlert( );
      // shown captures the folder box as the dialog opens, proving it loads the current
      // AL_LogFileDir.
      string newDir = Path.Combine( dir,"logs" ), shown = null;
      // Cleared first so the assert further down proves that OK set it.
      Form1.SaveAlertFL = false;
      OnDialog<Frm_AlertOp>( f =>
      {
         shown = Field<TextBox>( f,"TxBx_LogFileDir" ).Text;
         Field<ComboBox>( f,"CmBx_ShowLevel" ).SelectedIndex = 3;
         Field<ComboBox>( f,"CmBx_LogLevel" ).SelectedIndex = 1;
         Field<CheckBox>( f,"ChBx_UseLogFile" ).Checked = true;
         Field<TextBox>( f,"TxBx_LogFileDir" ).Text = newDir;
         Field<NumericUpDown>( f,"NUD_LogFileLim" ).Value = 5;
         Field<Button>( f,"B_OK" ).PerformClick( );
      } );
      // The handler blocks in ShowDialog until the timer presses OK.
      Call( alert,"TBB_Options_Click" );
      Assert.Equal( dir,shown );
      Assert.Equal( 3,Prp.AL_ShowLevel );
      Assert.Equal( 1,Prp.AL_LogLevel );
      Assert.True( Prp.AL_UseLogFile );
      Assert.Equal( newDir,Prp.AL_LogFileDir );
      Assert.Equal( 5,Prp.AL_LogFileLim );
      Assert.True( Form1.SaveAlertFL );
      // newDir did not exist before OK, so a line reaching it shows the folder was created and
      // used.
      alert.DPC_I( "после настройки" );
      Assert.True( WaitFor( ( ) => Log( newDir ).Contains( "после настройки" ) ) );
   }

   // One file a day, named yyyyMMdd.LSP, in Cyrillic code page 1251; files older than
   // AL_LogFileLim days are deleted when the window loads.
   [Fact]
   public void Log_LineGoesToTodaysFile_OldFilesPruned( )
   {
      // With a limit of 7 days, the file dated 8 days back is over the limit and goes, while the
      // one 6 days back stays; empty files are enough.
      Prp.AL_UseLogFile = true; Prp.AL_LogFileLim = 7;
      string old = Path.Combine( dir,DateTime.Now.AddDays( -8 ).ToString( "yyyyMMdd" ) + ".LSP" );
      string kept = Path.Combine( dir,DateTime.Now.AddDays( -6 ).ToString( "yyyyMMdd" ) + ".LSP" );
      File.WriteAllText( old,"" ); File.WriteAllText( kept,"" );
      ShowAlert( ).DPC_E( "Ошибка записи" );
      Assert.True( WaitFor( ( ) => Log( dir ).Contains( "Ошибка записи" ) ) );
      Assert.False( File.Exists( old ) );
      Assert.True( File.Exists( kept ) );
   }

   // Each level applies to its own place: below AL_ShowLevel a message goes only to the file,
   // below AL_LogLevel only to the screen.
   [Fact]
   public void ShowAndLogLevels_FilterScreenAndFileSeparately( )
   {
      // Error passes both levels, info passes only the log level of 1, and debug passes neither.
      Prp.AL_UseLogFile = true; Prp.AL_ShowLevel = 3; Prp.AL_LogLevel = 1;
      ShowAlert( );
      alert.DPC_D( "debug-line" ); alert.DPC_I( "info-line" ); alert.DPC_E( "error-line" );
      Assert.True( WaitFor( ( ) => Screen.Contains( "error-line" ) && Log( dir ).Contains( "error-line" ) ) );
      Assert.DoesNotContain( "info-line",Screen );
      Assert.Contains( "info-line",Log( dir ) );
      Assert.DoesNotContain( "debug-line",Screen + Log( dir ) );
   }

   // The worker empties the queue while other threads add errors and fatal errors: none is lost.
   [Fact]
   public void MessagesFromOtherThreads_AllReachTheLog( )
   {
      Prp.AL_UseLogFile = true; Prp.AL_ShowLevel = 5;
      ShowAlert( );
      var threads = new Thread[4];
      for( int t = 0; t < threads.Length; t++ )
      {
         // Four threads each add 1000 errors and 1000 fatal errors, giving the 8000 lines counted
         // at the end.
         threads[t] = new Thread( ( ) => { for( int i = 0; i < 1000; i++ ) { alert.DPC_E( "e" ); Frm_Alert.DPC_F( "f" ); } } );
         threads[t].Start( );
      }
      foreach( Thread t in threads ) t.Join( );
      // The log is read once the worker has taken a later message: a write that meets a reader
      // turns logging off.
      var queue = (System.Collections.ArrayList)typeof( Frm_Alert ).GetField( "Msg_Collection",BindingFlags.NonPublic | BindingFlags.Static ).GetValue( null );
      Assert.True( WaitFor( ( ) => queue.Count == 0 ) );
      alert.DPC_I( "end" );
      Assert.True( WaitFor( ( ) => queue.Count == 0 ) );
      // Splitting on '\n' leaves the '\r' of each CRLF line end, hence the " - e\r" and " - f\r"
      // suffixes; the "end" line is not counted.
      Assert.Equal( 8000,Log( dir ).Split( '\n' ).Count( l => l.EndsWith( " - e\r" ) || l.EndsWith( " - f\r" ) ) );
   }

   [Fact]
   public void StopT_CountsMinutesPastAnHour( )
   {
      ShowAlert( );
      // Sixty-one minutes back: "StopT 61." shows the minutes are counted in total, not wrapped at
      // the hour to 1.
      Frm_Alert.StartTime = DateTime.Now.AddMinutes( -61 );
      alert.StopT( );
      Assert.True( WaitFor( ( ) => Screen.Contains( "StopT 61." ) ) );
   }

   [Fact]
   public void ContextMenu_ShowColours_Copy_Clear( )
   {
      ShowAlert( );
      // This item writes a sample line in each message colour; the names are checked next.
      Call( alert,"toolStripMenuItem2_Click" );
      Assert.True( WaitFor( ( ) => Screen.Contains( "Текстовое сообщение" ) ) );
      foreach( string s in new[] { "Отладка","Информационное сообщение","Предупреждение","Ошибка","Фатальная ошибка" } )
         Assert.Contains( s,Screen );
      var box = Field<RichTextBox>( alert,"richTextBox1" );
      // Everything is selected first so that Copy puts the whole text on the clipboard.
      box.Select( 0,box.TextLength );
      Call( alert,"toolStripMenuItem1_Click" );
      Assert.Contains( "Фатальная ошибка",Clipboard.GetText( ) );
      Call( alert,"toolStripMenuItem3_Click" );
      Assert.Equal( "",Screen );
   }

   [Fact]
   public void Toolbar_OnTopBellPopUpToggle_CloseHides_PopUpShowsAgain( )
   {
      ShowAlert( );
      // Each pair works the same way: the N-prefixed button turns the option on, the plain one
      // turns it off.
      Call( alert,"TBB_NOnTop_Click" );
      Assert.True( Prp.AL_OnTOP && alert.TopMost && Field<ToolStripButton>( alert,"TBB_OnTop" ).Visible );
      Call( alert,"TBB_OnTop_Click" );
      Assert.False( Prp.AL_OnTOP || alert.TopMost );
      Call( alert,"TBB_NBell_Click" );
      Assert.True( Prp.AL_BellON );
      Call( alert,"TBB_Bell_Click" );
      Assert.False( Prp.AL_BellON );
      Call( alert,"TTB_Close_Click" );
      Assert.False( alert.Visible );
      alert.Show( );
      Call( alert,"TBB_NPopUp_Click" );
      Assert.True( Prp.AL_PopUP );
      alert.Close( );                              // the window's close box only hides it
      Assert.False( alert.IsDisposed );
      // The pause and pump let the hide finish before visibility is checked.
      Thread.Sleep( 500 ); Application.DoEvents( );
      Assert.False( alert.Visible );
      alert.DPC_W( "новое сообщение" );
      Assert.True( WaitFor( ( ) => alert.Visible ) );
   }

   // The Log menu of the main window shows and hides the message window.
   [Fact]
   public void LogMenu_ShowsAndHidesMessageWindow( )
   {
      // Set before Form1 is built so the main window works in the temp folder that Dispose
      // deletes.
      Form1.ExDir = dir;
      var main = new Form1( );
      // The main window's own message window goes into the field so Dispose closes it.
      alert = Field<Frm_Alert>( main,"FrmAlert" );
      Call( main,"ShowToolStripMenuItem_Click" );
      Application.DoEvents( );
      Assert.True( alert.Visible );
      Call( main,"HideToolStripMenuItem_Click" );
      Assert.False( alert.Visible );
      main.Dispose( );
   }
}
