using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TALTEVIO.Tests
{
   // The device stand-in (stubs/device_standin.py) on a temporary link, and one Form1 on its own
   // UI thread whose port points at the link. The test process must run with the modem-line shim
   // (stubs/ptyshim.c, built) preloaded: LD_PRELOAD=<path>/ptyshim.so xvfb-run -a dotnet test
   public sealed class DeviceFixture : IDisposable
   {
      public readonly string Dir, Link, PrintFile;
      readonly string root;
      Process standin;
      public Form1 F;

      public DeviceFixture( )
      {
         if( !File.ReadAllText( "/proc/self/maps" ).Contains( "ptyshim" ) )
            throw new InvalidOperationException( "run the tests with LD_PRELOAD of the built stubs/ptyshim.c" );
         root = AppDomain.CurrentDomain.BaseDirectory;
         while( !File.Exists( Path.Combine( root,"stubs","device_standin.py" ) ) )
            root = Path.GetDirectoryName( root.TrimEnd( '/' ) );
         Dir = Path.Combine( Path.GetTempPath( ),"serialtests-" + Guid.NewGuid( ).ToString( "N" ) );
         Form1.ExDir = Path.Combine( Dir,"ExDir" );
         Directory.CreateDirectory( Form1.ExDir );
         Link = Path.Combine( Dir,"ttyV0" );
         PrintFile = Path.Combine( Dir,"printed.txt" );
         StartStandin( "" );
         var ready = new ManualResetEventSlim( );
         Exception fail = null;
         var ui = new Thread( ( ) =>
         {
            try
            {
               F = new Form1( );
               F.Shown += ( s,e ) => ready.Set( );
               Application.Run( F );
            }
            catch( Exception ex ) { fail = ex; ready.Set( ); }
         } );
         ui.SetApartmentState( ApartmentState.STA );
         ui.IsBackground = true;
         ui.Start( );
         ready.Wait( 30000 );
         if( fail != null )
            throw new InvalidOperationException( "Form1 did not start",fail );
         Do( ( ) =>
         {
            Prp.SP_PortName = Link;
            Prp.BL_ShowFLG = false;
            Prp.AL_PopUP = false;
         } );
      }

      // Restarts the stand-in with other options; the program reopens the port on its next job.
      public void StartStandin( string options )
      {
         if( F != null )
            Do( ( ) => { Call( "CloseSerialPort" ); Set( "ReaderInitFlg",false ); } );
         if( standin != null )
         {
            standin.Kill( );
            standin.WaitForExit( );
         }
         File.Delete( PrintFile );
         var psi = new ProcessStartInfo( "python3","\"" + Path.Combine( root,"stubs","device_standin.py" ) + "\" --link \"" +
                                         Link + "\" --print-file \"" + PrintFile + "\" " + options );
         psi.UseShellExecute = false;
         psi.RedirectStandardOutput = true;
         standin = Process.Start( psi );
         Assert.Equal( "ready",standin.StandardOutput.ReadLine( ) );
      }

      public string Printed( ) { return File.Exists( PrintFile ) ? File.ReadAllText( PrintFile ) : ""; }

      public void Do( Action a ) { F.Invoke( a ); }
      public object Call( string name,params object[] args )
      {
         return F.Invoke( new Func<object>( ( ) => typeof( Form1 ).GetMethod( name,BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public ).Invoke( F,args ) ) );
      }
      public void Click( string handler ) { Call( handler,null,EventArgs.Empty ); }

      // Clicks a handler that asks a question, answering it from a timer once the window with
      // that caption is shown.
      public void ClickAnswering( string handler,string caption,DialogResult answer )
      {
         Form asked = null;
         Do( ( ) =>
         {
            var t = new System.Windows.Forms.Timer { Interval = 200 };
            t.Tick += ( s,e ) =>
            {
               foreach( Form f in Application.OpenForms.Cast<Form>( ).ToArray( ) )
                  if( f.Modal && f.Visible && f.Text == caption )
                  {
                     t.Stop( );
                     asked = f;
                     f.DialogResult = answer;
                  }
            };
            t.Start( );
            Click( handler );
            t.Dispose( );
         } );
         Assert.NotNull( asked );
      }
      public T Get<T>( string name )
      {
         return (T)F.Invoke( new Func<object>( ( ) => typeof( Form1 ).GetField( name,BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public ).GetValue( F ) ) );
      }
      public void Set( string name,object v )
      {
         Do( ( ) => typeof( Form1 ).GetField( name,BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public ).SetValue( F,v ) );
      }
      public string Answer { get { return Get<Label>( "label_Answer" ).Text; } }
      public string AwB
      {
         get
         {
            byte[] b = Get<byte[]>( "AwB" );
            return BitConverter.ToString( b,0,Get<int>( "AwB_Length" ) );
         }
      }

      public void Dispose( )
      {
         Do( ( ) =>
         {
            Get<SerialPort>( "serialPort1" ).Close( );
            Get<FileStream>( "fs_Run" ).Close( );
            MessageWindow.Close( Get<Form>( "FrmAlert" ) );
            F.Dispose( );
            Application.ExitThread( );
         } );
         standin.Kill( );
         standin.WaitForExit( );
         try { Directory.Delete( Dir,true ); } catch( IOException ) { }
      }
   }

   public class SerialTests : IClassFixture<DeviceFixture>
   {
      readonly DeviceFixture d;
      public SerialTests( DeviceFixture fixture ) { d = fixture; }

      void Value( string nud,decimal v )
      {
         d.Do( ( ) =>
         {
            var n = d.Get<NumericUpDown>( nud );
            n.Maximum = Math.Max( n.Maximum,v );
            n.Value = v;
         } );
      }
      void Index( string combo,int i ) { d.Do( ( ) => d.Get<ComboBox>( combo ).SelectedIndex = i ); }
      void Text( string box,string s ) { d.Do( ( ) => d.Get<Control>( box ).Text = s ); }
      void Out( string s ) { File.WriteAllText( Path.Combine( Form1.ExDir,"Data.out" ),s,Encoding.GetEncoding( 1251 ) ); }

      // A fresh sheet at the top of the page, the barcode read positions as the defaults.
      void LoadSheet( )
      {
         Prp.BLK_VertPozRdBK = 790; Prp.BLK_HorPozRdBK = 850;
         Prp.BLT_VertPozRdBK = -220; Prp.BLT_HorPozRdBK = 850;
         d.Click( "B_Pr_Clear_Click" );
         Value( "NUD_LoadTO",2 );
         d.Click( "B_PR_LoadD_Click" );
         Assert.Equal( "00",d.AwB );
      }

      // ---------------------------------------------------------------- port
      [Fact]
      public void PortMenu_OpensAndCloses_WithMenuAndStatusStripInStep( )
      {
         d.Call( "CloseSerialPort" );
         Prp.SP_Mode = 1;
         d.Click( "OpenToolStripMenuItem_Click" );
         var port = d.Get<SerialPort>( "serialPort1" );
         Assert.True( port.IsOpen );
         Assert.Equal( Handshake.RequestToSend,port.Handshake );
         Assert.True( d.Get<ToolStripMenuItem>( "OpenToolStripMenuItem" ).Checked );
         Assert.True( d.Get<ToolStripStatusLabel>( "TS_Open" ).Available );
         Assert.True( d.Get<ToolStripStatusLabel>( "TS_DTR_ON" ).Available );
         Assert.StartsWith( "00 - OK",d.Answer );

         d.Click( "OpenToolStripMenuItem_Click" );
         Assert.False( port.IsOpen );
         Assert.False( d.Get<ToolStripMenuItem>( "OpenToolStripMenuItem" ).Checked );
         Assert.True( d.Get<ToolStripStatusLabel>( "TS_Close" ).Available );
         Assert.False( d.Get<ToolStripStatusLabel>( "TS_Open" ).Available );
      }

      [Fact]
      public void Port_ReopensOnlyWhenTheModeChanges( )
      {
         var port = d.Get<SerialPort>( "serialPort1" );
         d.Call( "OpenSP_RfMode" );
         Assert.Equal( Handshake.None,port.Handshake );
         Assert.False( port.DtrEnable );
         d.Call( "OpenSP_PrMode" );
         Assert.Equal( Handshake.RequestToSend,port.Handshake );
         Assert.True( port.DtrEnable );
         Stream s = port.BaseStream;
         d.Call( "OpenSerialPort" );                                        // same mode: left open as is
         Assert.Same( s,port.BaseStream );
         Assert.Equal( "00",d.AwB );
      }

      [Fact]
      public void Port_FailureLeavesErrorInAwB( )
      {
         d.Call( "CloseSerialPort" );
         Prp.SP_PortName = Path.Combine( d.Dir,"none" );
         try
         {
            d.Click( "OpenToolStripMenuItem_Click" );
            Assert.Equal( "0F-A0-01",d.AwB );
            Assert.StartsWith( "ERROR",d.Get<string>( "AnswerTxt" ) );
            Assert.False( d.Get<ToolStripMenuItem>( "OpenToolStripMenuItem" ).Checked );
         }
         finally { Prp.SP_PortName = d.Link; }
      }

      // ---------------------------------------------------------------- printer: test page
      [Fact]
      public void Printer_StatusRealStatusAndClear( )
      {
         d.Click( "B_Pr_Clear_Click" );
         Assert.Equal( "00",d.AwB );
         Assert.Contains( "Принтер сброшен",d.Answer );
         d.Click( "B_PR_RqStatus_Click" );
         Assert.Equal( "00-01",d.AwB );                                    // no sheet
         d.Click( "B_PR_ReadST_Click" );
         Assert.Equal( "00-01",d.AwB );
         LoadSheet( );
         d.Click( "B_PR_RqStatus_Click" );
         Assert.Equal( "00-00",d.AwB );
         Assert.Contains( "Бланк загружен",d.Answer );
      }

      [Fact]
      public void Printer_LoadSheetAndSheetLength( )
      {
         LoadSheet( );
         Assert.Equal( 2806,d.Get<int>( "LisLen" ) );
         Assert.Contains( "Загружен лист",d.Answer );
         Assert.False( d.Get<bool>( "OldAdpVer_FLG" ) );
         d.Click( "B_PR_LisLen_Click" );
         Assert.Contains( "2806 точек",d.Answer );
         Assert.Contains( "296" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "9 мм",d.Answer );
      }

      [Fact]
      public void Printer_LoadTimesOutOrIsCancelled_AfterTheAdapterAborts( )
      {
         d.StartStandin( "--no-blank" );
         try
         {
            d.Click( "B_Pr_Clear_Click" );
            Value( "NUD_LoadTO",2 );
            d.Click( "B_PR_LoadD_Click" );
            Assert.Equal( "FF",d.AwB );
            Assert.Contains( "таймаут",d.Answer );
            Assert.Equal( 0x58,d.Get<byte[]>( "AnswerKadr" )[ 1 ] );

            Value( "NUD_LoadTO",30 );
            d.Do( ( ) =>
            {
               var t = new System.Windows.Forms.Timer { Interval = 300 };
               t.Tick += ( s,e ) => { t.Stop( ); Prp.AbortLoadFlg = true; };
               t.Start( );
            } );
            var sw = Stopwatch.StartNew( );
            d.Click( "B_PR_LoadD_Click" );
            Assert.True( sw.ElapsedMilliseconds < 2000 );
            Assert.Equal( "F0-A1-58",d.AwB );
            Assert.Contains( "отменена оператором",d.Answer );
         }
         finally { d.StartStandin( "" ); }
      }

      [Fact]
      public void Printer_LeftAndAbsolutePosition( )
      {
         LoadSheet( );
         Value( "NUD_B_PR_LeftPoz",10 );
         d.Click( "B_PR_LeftPoz_Click" );
         Assert.Equal( "00",d.AwB );
         Assert.Contains( "Позиция установлена",d.Answer );
         Value( "NUD_AbsPozVert",50 );
         Value( "NUD_AbsPozLeft",20 );
         d.Click( "B_PR_AbsPoz_Click" );
         Assert.Equal( "00",d.AwB );
         Assert.Equal( 472,d.Get<int>( "VertPoz" ) );
      }

      [Fact]
      public void Printer_PositionOutsideTheSheet_IsAnError( )
      {
         LoadSheet( );
         Value( "NUD_AbsPozVert",300 );
         d.Click( "B_PR_AbsPoz_Click" );
         Assert.Equal( "0F-A1-F0",d.AwB );                                 // 32: outside the sheet
      }

      [Fact]
      public void Printer_PrintAndPrintString( )
      {
         LoadSheet( );
         Out( "Первая строка\r\nвторая\r\n" );
         Index( "Cmbx_B_PR_Print",3 );
         d.Click( "B_PR_Print_Click" );
         Assert.Equal( "00",d.AwB );
         Assert.Contains( "Печать завершена",d.Answer );
         Text( "textBox_PrStr","Строка печати" );
         d.Click( "B_PR_PrintSTR_Click" );
         Assert.EndsWith( "OK",d.Answer );
         string p = d.Printed( );
         Assert.Contains( "Первая строка",p );
         Assert.Contains( "Строка печати",p );
      }

      [Fact]
      public void Printer_PrintString_StatusBranches( )
      {
         d.Click( "B_Pr_Clear_Click" );
         Text( "textBox_PrStr","x" );
         d.Click( "B_PR_PrintSTR_Click" );
         Assert.Contains( "Нет листа",d.Answer );                          // 31
         Assert.Equal( -1,d.Get<int>( "LisLen" ) );
         LoadSheet( );
         Value( "NUD_AbsPozVert",294 );
         d.Click( "B_PR_AbsPoz_Click" );
         Text( "textBox_PrStr","x\n\n" );
         d.Click( "B_PR_PrintSTR_Click" );
         Assert.Equal( "0F-A1-0F",d.AwB );                                 // 46: at the bottom edge
      }

      [Fact]
      public void Printer_DocumentPrint( )
      {
         d.Click( "B_Pr_Clear_Click" );
         Out( "Документ строка 1\r\nстрока 2\r\n" );
         d.Click( "B_PR_DocPrint_Click" );
         Assert.Equal( "00",d.AwB );
         Assert.Contains( "Документ отпечатан",d.Answer );
         string p = d.Printed( );
         Assert.Contains( "Документ строка 1",p );
         Assert.Contains( "[EJECT",p );
      }

      [Fact]
      public void Printer_ReadBarcode_FromBothPartsAndAtThePosition( )
      {
         LoadSheet( );
         Index( "Cmbx_B_PR_Print",0 );                                     // both parts, compared
         d.Click( "B_PR_ReadBAR_Click" );
         Assert.Equal( "00",d.AwB.Substring( 0,2 ) );
         string code = Encoding.ASCII.GetString( d.Get<byte[]>( "AwB" ),1,13 );
         Assert.Matches( "^[0-9]{13}$",code );
         Assert.Contains( "Считан BAR " + code,d.Answer );

         d.Click( "B_PR_ReadApoz_Click" );                                 // head still at the requisition's code
         Assert.Equal( "Считан BAR " + code,d.Get<string>( "AnswerTxt" ).Substring( 5 ) );
         Value( "NUD_AbsPozVert",30 );
         Value( "NUD_AbsPozLeft",20 );
         d.Click( "B_PR_AbsPoz_Click" );
         d.Click( "B_PR_ReadApoz_Click" );
         Assert.Equal( "0F-A3-04",d.AwB );                                 // 34: none near the head
      }

      [Fact]
      public void Printer_PrintBarcode_FromFileAndFromTheBox( )
      {
         LoadSheet( );
         Out( "4600000000017" );
         Index( "Cmbx_B_PR_Print",3 );
         d.Click( "B_PR_PrintBAR_Click" );
         Assert.Equal( "00",d.AwB );
         Assert.Contains( "ШТРИХ код отпечатан",d.Answer );
         Text( "textBox_PrBar","4600000000024" );
         d.Click( "b_PR_PrintBAR_AP_Click" );
         Assert.Equal( "00",d.AwB );
         Assert.Contains( "[BAR 4600000000017]",d.Printed( ) );
         Assert.Contains( "[BAR 4600000000024]",d.Printed( ) );
         Text( "textBox_PrBar","123" );
         d.Click( "b_PR_PrintBAR_AP_Click" );
         Assert.Equal( "0F-A2-06",d.AwB );
      }

      // ---------------------------------------------------------------- bar-position pages
      [Fact]
      public void BarPages_FindStepsToTheBarcodeAndOffersThePosition( )
      {
         LoadSheet( );
         d.Click( "B_Pr_Clear_Click" );
         Index( "CmBx_kFndBarVertPoz",0 );
         Value( "NUD_kFndBarVertPoz",85 );
         d.ClickAnswering( "B_FindBarK_Click","Сохранение изменений",DialogResult.Yes );
         Assert.StartsWith( "Штриховой код считан - ",d.Answer );
         Assert.Equal( 790,Prp.BLK_VertPozRdBK );                            // read at 82.5 mm, less 3.5

         Index( "CmBx_tFndBarVertPoz",1 );
         Value( "NUD_tFndBarVertPoz",17 );
         d.ClickAnswering( "B_FindBarT_Click","Сохранение изменений",DialogResult.No );
         Assert.StartsWith( "Штриховой код считан - ",d.Answer );
      }

      [Fact]
      public void BarPages_ReadBarcode( )
      {
         LoadSheet( );
         d.Click( "B_Pr_Clear_Click" );
         d.Click( "B_ReadBarT_Click" );
         Assert.Matches( "^Считан штрих код на требовании - [0-9]{13}$",d.Answer );
         d.Click( "B_ReadBarK_Click" );
         Assert.Matches( "^Считан штрих код на корешке - [0-9]{13}$",d.Answer );
      }

      // ---------------------------------------------------------------- RFID tab and zone page
      void FreshCard( string options )
      {
         d.StartStandin( options );
         d.Call( "OpenSP_RfMode" );
      }

      [Fact]
      public void Rfid_RawSend( )
      {
         FreshCard( "" );
         Text( "comboBox_Send","0e" );
         d.Click( "B_RF_Send_Click" );
         Assert.Equal( 0,d.Get<byte>( "RF_Status" ) );
         Assert.Contains( "OK - 00",d.Answer );
         Text( "comboBox_Send","7f" );
         d.Click( "B_RF_Send_Click" );
         Assert.Equal( 0xE9,d.Get<byte>( "RF_Status" ) );                  // unknown command
         Assert.Contains( "7F E9",d.Get<TextBox>( "textBox_Send" ).Text );
      }

      [Fact]
      public void Rfid_FindTag_OneNoneOrTwo( )
      {
         FreshCard( "" );
         d.Click( "button1_Click" );
         Assert.Equal( "00-4B-FD-19-A2",d.AwB );                            // FD arrives escaped
         Assert.Contains( "MIFARE 1K UID - 4BFD19A2",d.Answer );
         FreshCard( "--no-card" );
         d.Click( "button1_Click" );
         Assert.Equal( "0F-B0-00",d.AwB );
         FreshCard( "--two-cards" );
         d.Click( "button1_Click" );
         Assert.Equal( "0F-B0-01",d.AwB );
      }

      [Fact]
      public void Rfid_FillWriteAndReadSectors_ThenZone( )
      {
         FreshCard( "" );
         d.Click( "button1_Click" );
         Index( "Cmbx_ZonaKey",0 );
         Value( "NUD_First",1 );
         Value( "NUD_Last",2 );
         Value( "NUD_ReptCnt",1 );
         d.Click( "b_Fill_Click" );
         d.Click( "b_WriteSectors_Click" );
         Assert.EndsWith( "Запись секторов OK",d.Answer );
         d.Do( ( ) => Array.Clear( d.Get<byte[]>( "ZonaBuf" ),0,1024 ) );
         d.Click( "button_ReadSectors_Click" );
         Assert.EndsWith( "Сектор считан OK",d.Answer );
         Assert.Equal( "Sector 0 Block 1",Encoding.ASCII.GetString( d.Get<byte[]>( "ZonaBuf" ),16,16 ) );

         byte[] z = d.Get<byte[]>( "ZonaBuf" );
         d.Do( ( ) => { Array.Clear( z,0,1024 ); Encoding.ASCII.GetBytes( "ZONA-DATA" ).CopyTo( z,0 ); z[ 9 ] = 3; } );
         d.Click( "b_WriteZona_Click" );
         d.Do( ( ) => Array.Clear( z,0,1024 ) );
         d.Click( "button_ReadZona_Click" );
         Assert.EndsWith( "Зона считана",d.Answer );
         Assert.Equal( 10,d.Get<int>( "Z_Point" ) );
         Assert.Equal( "ZONA-DATA",Encoding.ASCII.GetString( z,0,9 ) );
      }

      [Fact]
      public void Rfid_RewriteZone( )
      {
         FreshCard( "" );
         File.WriteAllBytes( Path.Combine( Form1.ExDir,"Data.out" ),Encoding.ASCII.GetBytes( new string( 'Z',100 ) ) );
         d.Click( "button1_Click" );
         d.Click( "b_ReWriteZ_Click" );
         Assert.Contains( "Ошибка сравнения зоны",d.Answer );            // a blank card holds no zone
         d.Call( "RF_WriteZ" );
         Assert.Equal( "00",d.AwB );
         d.Click( "b_ReWriteZ_Click" );
         Assert.Contains( "Дозапись зоны OK <00>",d.Answer );
         d.Set( "Par",new[] { "E","","","","","" } );
         d.Call( "RF_ReadZ" );
         Assert.Equal( "00",d.AwB );
         Assert.Equal( 101,d.Get<int>( "Z_Point" ) );
      }

      [Fact]
      public void ZonePage_FindReadAndView( )
      {
         FreshCard( "" );
         byte[] z = d.Get<byte[]>( "ZonaBuf" );
         d.Do( ( ) => { Array.Clear( z,0,1024 ); Encoding.ASCII.GetBytes( "HELLO" ).CopyTo( z,0 ); z[ 5 ] = 3; } );
         d.Call( "OpenSP_RfMode" );
         d.Click( "button1_Click" );
         Index( "Cmbx_ZonaKey",1 );
         Value( "NUD_First",1 );
         Value( "NUD_Last",15 );
         Value( "NUD_ReptCnt",1 );
         d.Click( "b_WriteZona_Click" );

         d.Click( "b_FindRFIDtr_Click" );
         Assert.Contains( "4BFD19A2",d.Answer );
         d.Click( "b_ReadRFIDtr_Click" );
         Assert.Contains( "OK зона считана",d.Answer );
         d.Click( "textToolStripMenuItem_Click" );
         Assert.Equal( "HELLO.",d.Get<TextBox>( "textBox_ZonaExpr" ).Text );
         d.Click( "kodToolStripMenuItem_Click" );
         Assert.StartsWith( "0000: 48 45 4C 4C 4F 03",d.Get<TextBox>( "textBox_ZonaExpr" ).Text );
      }

      // ---------------------------------------------------------------- frames
      void Feed( string state,params byte[] bytes )
      {
         d.Set( "FAZA_SpInpAnswer",state );
         d.Set( "AnswerReadyFLG",false );
         foreach( byte b in bytes )
            d.Call( "SpInpByte",b );
      }

      [Fact]
      public void Frames_CrcIsX25( )
      {
         d.Do( ( ) =>
         {
            d.Call( "RF_StartCRC" );
            foreach( byte b in Encoding.ASCII.GetBytes( "123456789" ) )
               d.Call( "RF_NextCRC",b );
            d.Call( "RF_StopCRC" );
         } );
         Assert.Equal( (ushort)0x906E,d.Get<ushort>( "CRC16" ) );
      }

      [Fact]
      public void Frames_EscapedOnTheWayOutAndAssembledBack_WithCrcChecked( )
      {
         Value( "NUD_KadrNum",1 );
         d.Call( "RF_OutKadrCreate",new byte[] { 0x19,0xFD,0xFE,0xFF,0x03 } );
         byte[] o = d.Get<byte[]>( "OutKadrBuf" ).Take( d.Get<int>( "SpOutBufCount" ) ).ToArray( );
         Assert.Equal( 0xFD,o[ 0 ] );
         Assert.Equal( 0xFE,o[ o.Length - 1 ] );
         Assert.DoesNotContain( o.Skip( 1 ).Take( o.Length - 2 ),b => b == 0xFD || b == 0xFE );
         Assert.Equal( "19-FF-02-FF-01-FF-00-03",BitConverter.ToString( o,3,8 ) );

         Feed( "WaitSTX",new byte[] { 0x30,0xAA }.Concat( o ).ToArray( ) );
         Assert.True( d.Get<bool>( "AnswerReadyFLG" ) );
         Assert.Equal( "NOOP",d.Get<string>( "FAZA_SpInpAnswer" ) );
         short n = d.Get<short>( "AnswLen" );
         byte[] k = d.Get<byte[]>( "AnswerKadr" );
         Assert.Equal( 9,n );
         Assert.Equal( "19-FD-FE-FF-03",BitConverter.ToString( k,2,5 ) );
         Assert.True( (bool)d.Call( "RF_TestCRC" ) );
         k[ 3 ] ^= 1;
         Assert.False( (bool)d.Call( "RF_TestCRC" ) );
         Assert.Equal( 0x84,d.Get<byte>( "RF_Status" ) );
      }

      [Fact]
      public void Frames_AdapterAnswerKeepsStxAndDropsEtx( )
      {
         Feed( "WaitAdSTX",0x30,0x31,0x02,0x30,0x34,0x36,0x03,0x31 );
         Assert.True( d.Get<bool>( "AnswerReadyFLG" ) );
         Assert.Equal( 4,d.Get<short>( "AnswLen" ) );
         Assert.Equal( "02-30-34-36",BitConverter.ToString( d.Get<byte[]>( "AnswerKadr" ),0,4 ) );
         Feed( "NOOP",0x02,0x31,0x03 );
         Assert.False( d.Get<bool>( "AnswerReadyFLG" ) );
      }
   }
}
