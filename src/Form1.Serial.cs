/*
 * Drives the one serial link shared by the printer adapter and the RFID reader, and keeps the
 * answer buffer AwB that every command fills. OpenSerialPort configures serialPort1 from Prp and
 * the chosen mode. OutCommandToPrAd writes a command and runs the message loop until SpInpByte has
 * assembled a whole frame in AnswerKadr; SpInpByte is fed by serialPort1_DataReceived, or by
 * SP_Poll under Mono. The framing state lives in FAZA_SpInpAnswer, AnswLen and AnswerReadyFLG, so
 * the phase must be set before a command is written. WaitReady and TestAdpVer build on
 * OutCommandToPrAd, and the Displ* methods mirror port and line state in the status bar.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.IO.Ports;

namespace TALTEVIO
{
   public partial class Form1 : System.Windows.Forms.Form
   {
      #region Answer buffer

      Encoding oEnc1251 = Encoding.GetEncoding( 1251 );                         //
      public byte[] AnswerKadr = new byte[ 2048 ];                              // Answer frame: adapter - STX and on, RF - between FD and FE
      static readonly bool MonoFL = Type.GetType( "Mono.Runtime" ) != null;     // Mono raises no SerialPort events

//**********************************************************************
      public void SetAwB( byte b )
      {
         // Starts a new answer. The first byte is the status (0x00 for OK, 0x0F for the errors
         // used here), and the length resets to 1 so later AddAwB calls append after it.
         AwB[ 0 ] = b;
         AwB_Length = 1;
      }
//**********************************************************************
      public void AddAwB( byte b )
      {
         // Appends one byte after the current answer and grows AwB_Length.
         AwB[ AwB_Length++ ] = b;
      }
//**********************************************************************
      public void AddAwBB( byte[] buf,int start,int count )
      {
         // Copies count bytes from buf[start..] to the end of the current answer.
         Buffer.BlockCopy( buf,start,AwB,AwB_Length,count );
         AwB_Length += count;
      }
//**********************************************************************
      public void AwB_Save( )
      {
         // Keeps a copy of the answer bytes and text so both can be overwritten and later restored
         // by AwB_Load. Each byte is stored as a char 0–255, so the round trip is exact.
         SaveAwB_sb.Length = 0;
         for( int i = 0; i < AwB_Length; i++ )
            SaveAwB_sb.Append( (char)AwB[ i ] );
         SaveAnswerTxt = AnswerTxt;
      }
//**********************************************************************
      public void AwB_Load( )
      {
         // Restores the length first, then the bytes and the text saved by AwB_Save.
         AwB_Length = SaveAwB_sb.Length;
         for( int i = 0; i < AwB_Length; i++ )
            AwB[ i ] = (byte)SaveAwB_sb[ i ];
         AnswerTxt = SaveAnswerTxt;
      }
      #endregion

      #region Serial port

//**********************************************************************
      private void SP_Name_Items( )
      {
         Cmbx_SP_Port.Items.Clear( );
         // Lists the port names the system reports at this moment, so the list is rebuilt on each
         // call.
         Cmbx_SP_Port.Items.AddRange( SerialPort.GetPortNames( ) );
      }
//**********************************************************************
      private void LoadItems_SerialPort( )
      {
         Cmbx_SP_Parity.Items.Clear( );
         // The choices are the enum names, which SetSP_Par parses back case-insensitively.
         Cmbx_SP_Parity.Items.AddRange( Enum.GetNames( typeof( Parity ) ) );
         Cmbx_SP_StopBits.Items.Clear( );
         Cmbx_SP_StopBits.Items.AddRange( Enum.GetNames( typeof( StopBits ) ) );
         Cmbx_SP_FlowCtrl.Items.Clear( );
         Cmbx_SP_FlowCtrl.Items.AddRange( Enum.GetNames( typeof( Handshake ) ) );
         // A bad stored value, such as a non-numeric baud rate, only logs an error; the lists stay
         // filled.
         try
         {
            SetSP_Par( );
         }
         catch( Exception ex )
         {
            FrmAlert.DPC_E( "LoadItems_SerialPort - " + ex.Message );
         }
      }
//**********************************************************************
      private void SetSP_Par( )                                                 // serialPort1 from Prp (port closed)
      {
         // int.Parse and Enum.Parse throw on malformed Prp text, and every caller here catches
         // that.
         serialPort1.PortName = Prp.SP_PortName;
         serialPort1.BaudRate = int.Parse( Prp.SP_BaudRate );
         serialPort1.DataBits = int.Parse( Prp.SP_DataBits );
         serialPort1.Parity = (Parity)Enum.Parse( typeof( Parity ),Prp.SP_Parity,true );
         serialPort1.StopBits = (StopBits)Enum.Parse( typeof( StopBits ),Prp.SP_StopBits,true );
         serialPort1.Handshake = (Handshake)Enum.Parse( typeof( Handshake ),Prp.SP_Handshake,true );
      }
//**********************************************************************
// Opens serialPort1 for Prp.SP_Mode: 0 - as set in Prp, 1 - printer adapter, 2 - RFID reader.
// An open port is reopened only when the mode changes.
      private void OpenSerialPort( )
      {
         // The port is already open in the requested mode, so nothing is reopened and the answer
         // is OK.
         if( serialPort1.IsOpen && SerialPort_Mode == Prp.SP_Mode )
         {
            SetAwB( 0x00 );
            return;
         }
         try
         {
            if( serialPort1.IsOpen )
               serialPort1.Close( );
            // Marks the mode unknown until Open succeeds, so after a failure the next call reopens
            // the port.
            SerialPort_Mode = 255;
            SetSP_Par( );
            ComDTR_FL = Prp.SP_DTR_Fl;
            ComRTS_FL = Prp.SP_RTS_Fl;
            // Mode 0 keeps the handshake and DTR/RTS from Prp; modes 1 and 2 override them.
            switch( Prp.SP_Mode )
            {
               case 1:                                                          // as LoadDefParModePrint
                  serialPort1.Handshake = Handshake.RequestToSend;
                  ComDTR_FL = true;
                  ComRTS_FL = false;
                  break;
               case 2:                                                          // as LoadDefParModeRFID
                  serialPort1.Handshake = Handshake.None;
                  ComDTR_FL = false;
                  ComRTS_FL = false;
                  break;
            }
            // RtsEnable may not be set while the handshake itself drives RTS (SerialPort throws
            // then), so RTS is applied only for the other handshakes.
            RTS_EnableFL = serialPort1.Handshake != Handshake.RequestToSend && serialPort1.Handshake != Handshake.RequestToSendXOnXOff;
            serialPort1.DtrEnable = ComDTR_FL;
            if( RTS_EnableFL )
               serialPort1.RtsEnable = ComRTS_FL;
            serialPort1.Open( );
            // Recorded only after Open has succeeded.
            SerialPort_Mode = Prp.SP_Mode;
            SetAwB( 0x00 );
            // ModeTxT is indexed by the mode number 0, 1 or 2.
            AnswerTxt = "OK - Порт " + serialPort1.PortName + " открыт, " + ModeTxT[ Prp.SP_Mode ];
            FrmAlert.DPC_I( AnswerTxt );
         }
         catch( Exception ex )
         {
            SetAwB( 0x0F ); AddAwB( 0xA0 ); AddAwB( 0x01 );                     // 0x0F 0xA0 0x01 - port not open
            AnswerTxt = "ERROR - Порт " + Prp.SP_PortName + " не открыт - " + ex.Message;
            FrmAlert.DPC_E( AnswerTxt );
         }
         // The menu and status bar follow the real port state, whether or not the open succeeded.
         OpenToolStripMenuItem.Checked = serialPort1.IsOpen;
         if( serialPort1.IsOpen )
            DisplSerialPort_Open( );
         else
            DisplSerialPort_Close( );
      }
//**********************************************************************
      private void OpenSP_PrMode( )
      {
         // Writes the mode into Prp, so it stays in effect for later OpenSerialPort calls.
         Prp.SP_Mode = 0x01;
         OpenSerialPort( );
      }
//**********************************************************************
      private void OpenSP_RfMode( )
      {
         Prp.SP_Mode = 0x02;
         OpenSerialPort( );
      }
//**********************************************************************
      private void CloseSerialPort( )
      {
         try
         {
            serialPort1.Close( );
            SetAwB( 0x00 );
            AnswerTxt = "OK - Порт " + serialPort1.PortName + " закрыт";
            FrmAlert.DPC_I( AnswerTxt );
         }
         catch( Exception ex )
         {
            SetAwB( 0x0F ); AddAwB( 0xA0 ); AddAwB( 0x04 );                     // 0x0F 0xA0 0x04 - port not closed
            AnswerTxt = "ERROR - Порт " + serialPort1.PortName + " не закрыт - " + ex.Message;
            FrmAlert.DPC_E( AnswerTxt );
         }
         // The mode is forgotten even if Close failed, so the next open always reconfigures the
         // port.
         SerialPort_Mode = 255;
         OpenToolStripMenuItem.Checked = serialPort1.IsOpen;
         DisplSerialPort_Close( );
      }
//**********************************************************************
      private void DisplSerialPort_Open( )
      {
         TS_PortPar.Text = serialPort1.PortName + " " + serialPort1.BaudRate + " " + serialPort1.DataBits + " " +
                           serialPort1.Parity + " " + serialPort1.StopBits + " " + serialPort1.Handshake;
         TS_Open.Visible = true;
         TS_Close.Visible = false;
         // The modem input lines are read from the port; the RTS and DTR shown are the values
         // chosen by OpenSerialPort.
         ComCTS_FL = serialPort1.CtsHolding;
         ComDSR_FL = serialPort1.DsrHolding;
         ComDCD_FL = serialPort1.CDHolding;
         DisplSerialPort_Lines( );
      }
//**********************************************************************
      private void DisplSerialPort_Close( )
      {
         TS_PortPar.Text = serialPort1.PortName;
         TS_Open.Visible = false;
         TS_Close.Visible = true;
         // A closed port shows every line as off.
         ComRTS_FL = ComDTR_FL = ComCTS_FL = ComDSR_FL = ComDCD_FL = false;
         DisplSerialPort_Lines( );
      }
//**********************************************************************
      private void DisplSerialPort_Lines( )
      {
         TS_RTS_ON.Visible = ComRTS_FL; TS_RTS_OFF.Visible = !ComRTS_FL;
         TS_DTR_ON.Visible = ComDTR_FL; TS_DTR_OFF.Visible = !ComDTR_FL;
         TS_CTS_ON.Visible = ComCTS_FL; TS_CTS_OFF.Visible = !ComCTS_FL;
         TS_DSR_ON.Visible = ComDSR_FL; TS_DSR_OFF.Visible = !ComDSR_FL;
         TS_DCD_ON.Visible = ComDCD_FL; TS_DCD_OFF.Visible = !ComDCD_FL;
         DispPrStatus( );
      }
//**********************************************************************
      private void DispPrStatus( )
      {
         // Checks in this order: closed port, then no sheet (LisLen 0 or less), then an old
         // adapter that reports no length, else the length.
         if( !serialPort1.IsOpen )
            label_PrStatus.Text = "Порт " + serialPort1.PortName + " закрыт";
         else if( LisLen <= 0 )
            label_PrStatus.Text = "Нет листа в принтере";
         else if( OldAdpVer_FLG )
            label_PrStatus.Text = "Лист в принтере";
         else
            label_PrStatus.Text = "Лист в принтере " + ( LisLen * 254 / 240 / 10f ).ToString( "F1" ) + "мм";
      }
      #endregion

      #region Printer adapter

//**********************************************************************
// Sends a command to the printer adapter and waits (TO_PrCmd, 100 ms ticks) for its answer
// STX <status> [data] ETX in AnswerKadr: AnswerKadr[0] = STX, AnswerKadr[1] the status, no ETX.
// An operator's cancel (Prp.AbortLoadFlg) ends the wait as a timeout and sets A_fl.
      private bool OutCommandToPrAd( int timeout,byte[] cmd )
      {
         try
         {
            // The frame state is reset and the phase set before the write, so a fast answer is
            // neither lost nor mixed with old bytes.
            AnswLen = 0;
            AnswerReadyFLG = false;
            FAZA_SpInpAnswer = "WaitAdSTX";
            TO_PrCmd = timeout;
            serialPort1.Write( cmd,0,cmd.Length );
            // The dump header is chosen by the current mode.
            DumpBufShort( HeadOut[ Prp.SP_Mode ],cmd,0,cmd.Length );
         }
         catch( Exception ex )
         {
            // A failed write clears the wait and stops frame assembly.
            TO_PrCmd = 0;
            FAZA_SpInpAnswer = "NOOP";
            SetAwB( 0x0F ); AddAwB( 0xA0 ); AddAwB( 0x02 );                     // 0x0F 0xA0 0x02 - not sent
            AnswerTxt = "ERROR - Команда адаптеру не передана - " + ex.Message;
            FrmAlert.DPC_E( AnswerTxt );
            return false;
         }
         // Keeps the message loop running until TO_PrCmd reaches 0, a frame is complete or the
         // operator cancels; under Mono, SP_Poll supplies the bytes.
         while( TO_PrCmd != 0 && !AnswerReadyFLG && !Prp.AbortLoadFlg )
         {
            Application.DoEvents( );
            SP_Poll( );
         }
         TO_PrCmd = 0;
         if( AnswerReadyFLG )
         {
            // A cancel that arrived together with a complete answer is discarded.
            Prp.AbortLoadFlg = false;
            SetAwB( 0x00 );
            return true;
         }
         // Stops frame assembly so that late bytes are ignored.
         FAZA_SpInpAnswer = "NOOP";
         // A_fl tells the caller whether the failure was a cancel or a timeout.
         A_fl = Prp.AbortLoadFlg;
         Prp.AbortLoadFlg = false;
         SetAwB( 0x0F ); AddAwB( 0xA0 ); AddAwB( 0x05 );                        // 0x0F 0xA0 0x05 - no answer
         AnswerTxt = A_fl ? "ERROR - Отменено оператором" : "ERROR - Нет ответа адаптера принтера";
         return false;
      }
//**********************************************************************
// After a reset: asks the status until the printer answers "sheet" or "no sheet" (TO_Ready).
      private bool WaitReady( )
      {
         // The overall wait budget, counted in the same ticks as TO_PrCmd.
         TO_Ready = 300;
         while( TO_Ready != 0 )
         {
            // Each try allows 10 ticks for an answer; the status byte follows STX at
            // AnswerKadr[1].
            if( OutCommandToPrAd( 10,SqAd_RqStat ) && ( AnswerKadr[ 1 ] == 0x30 || AnswerKadr[ 1 ] == 0x31 ) )
            {
               TO_Ready = 0;
               return true;
            }
            // Between tries it waits 5 more ticks while still feeding SP_Poll. For example, from
            // 290 it waits until 285, or until TO_Ready reaches 0.
            int t = TO_Ready - 5;
            while( TO_Ready > 0 && TO_Ready > t )
            {
               Application.DoEvents( );
               SP_Poll( );
            }
         }
         SetAwB( ErReady[ 0 ] ); AddAwB( ErReady[ 1 ] ); AddAwB( ErReady[ 2 ] );  // 0x0F 0xA1 0x03
         AnswerTxt = "ERROR - Нет готовности ПРИНТЕРА";
         return false;
      }
//**********************************************************************
// Once: an adapter that does not report the sheet length is old.
      private void TestAdpVer( )
      {
         // The test runs at most once, because TestAdp_FLG stays set afterwards.
         if( TestAdp_FLG )
            return;
         int n;
         // A newer adapter answers with a number after STX. AnswLen > 1 ensures there is at least
         // one such byte, which is read as code page 1251 text. No answer, or non-numeric text,
         // marks the adapter as old.
         OldAdpVer_FLG = !( OutCommandToPrAd( 30,SqAd_LisLen ) && AnswLen > 1 &&
                            int.TryParse( oEnc1251.GetString( AnswerKadr,1,AnswLen - 1 ),out n ) );
         TestAdp_FLG = true;
         if( OldAdpVer_FLG )
            FrmAlert.DPC_W( OldAdpTxt );
      }
      #endregion

      #region Serial port events

//**********************************************************************
      private void SP_Poll( )
      {
         // Only under Mono, where DataReceived never fires, this reads pending bytes from the wait
         // loops by calling the handler directly.
         if( MonoFL && serialPort1.IsOpen && serialPort1.BytesToRead > 0 )
            serialPort1_DataReceived( serialPort1,null );
      }
//**********************************************************************
      private void serialPort1_DataReceived( object sender,SerialDataReceivedEventArgs e )
      {
         try
         {
            // Reads at most what fits in SpInpBuf; any bytes left over are handled on the next
            // event or poll.
            int n = serialPort1.Read( SpInpBuf,0,Math.Min( serialPort1.BytesToRead,SpInpBuf.Length ) );
            DumpBufShort( HeadInp[ Prp.SP_Mode ],SpInpBuf,0,n );
            for( int i = 0; i < n; i++ )
               SpInpByte( SpInpBuf[ i ] );
         }
         catch( Exception ex )
         {
            FrmAlert.DPC_E( "serialPort1_DataReceived - " + ex.Message );
         }
      }
//**********************************************************************
// Frame assembly. RF: FD <body, FF + complement for FD/FE/FF> FE; adapter: STX <answer> ETX.
      private void SpInpByte( byte b )
      {
         // In phase NOOP, or any phase not listed, incoming bytes are ignored.
         switch( FAZA_SpInpAnswer )
         {
            case "WaitSTX":
               // RF frames begin at 0xFD; any bytes before it are skipped.
               if( b == 0xFD )
               {
                  AnswLen = 0;
                  FAZA_SpInpAnswer = "ReadKadr";
               }
               break;
            case "ReadKadr":
               // A second 0xFD restarts the frame and drops what was already read.
               if( b == 0xFD )
                  AnswLen = 0;
               else if( b == 0xFF )
                  FAZA_SpInpAnswer = "ReadFF";
               else if( b == 0xFE )
               {
                  FAZA_SpInpAnswer = "NOOP";
                  AnswerReadyFLG = true;
               }
               else
                  AnswerKadr[ AnswLen++ ] = b;
               break;
            case "ReadFF":
               // An escaped byte is stored complemented, so FD/FE/FF can appear in the body. For
               // example, FF 02 yields ~0x02 = 0xFD.
               AnswerKadr[ AnswLen++ ] = (byte)~b;
               FAZA_SpInpAnswer = "ReadKadr";
               break;
            case "WaitAdSTX":
               // Adapter answers start at STX (0x02), which is kept at AnswerKadr[0].
               if( b == 0x02 )
               {
                  AnswerKadr[ 0 ] = b;
                  AnswLen = 1;
                  FAZA_SpInpAnswer = "ReadAnsw";
               }
               break;
            case "ReadAnsw":
               // ETX (0x03) ends the answer and is not stored, so AnswLen counts STX plus the
               // body.
               if( b == 0x03 )
               {
                  FAZA_SpInpAnswer = "NOOP";
                  AnswerReadyFLG = true;
               }
               else
                  AnswerKadr[ AnswLen++ ] = b;
               break;
         }
      }
//**********************************************************************
      private void serialPort1_PinChanged( object sender,SerialPinChangedEventArgs e )
      {
         try
         {
            ComCTS_FL = serialPort1.CtsHolding;
            ComDSR_FL = serialPort1.DsrHolding;
            ComDCD_FL = serialPort1.CDHolding;
            // Ring is only ever set here; this method does not clear it.
            if( e.EventType == SerialPinChange.Ring )
               ComRing_FL = true;
            FrmAlert.DPC_D( "PinChanged - " + e.EventType );
            DisplSerialPort_Lines( );
         }
         catch( Exception ex )
         {
            FrmAlert.DPC_E( "serialPort1_PinChanged - " + ex.Message );
         }
      }
//**********************************************************************
      private void serialPort1_ErrorReceived( object sender,SerialErrorReceivedEventArgs e )
      {
         // Port errors are only logged; the current answer and the frame state are left untouched.
         FrmAlert.DPC_E( "Ошибка порта " + serialPort1.PortName + " - " + e.EventType );
      }
      #endregion
   }
}
