/*
 * Wraps one MFPort, forwarding port settings, open, close and the send, read and write calls to
 * it, and turns each reply it decodes into events. Every reply enters through
 * mf_MessageReceivedEvent: one headed "Fctr" is split by ParseFactory into an inner four-character
 * header and data, and any other goes to Parse. Either way, exact header matching raises one typed
 * event, or ErrorEvent when nothing matches. MessageEvent then fires with the original arguments,
 * and only after that is the shared auto-reset meterWait signalled, so a caller blocked in WaitOne
 * wakes after all handlers have run. Dispose closes the port before disposing MFPort.
 */
using System;
using System.Threading;

namespace FentaVia.MFPort
{
   #region Meter

   /// <summary>
   /// Meter object abstracts serial port communications to a thermal mass flow meter. 
   /// This object defines event delegates for each mass flow meter command and simplifies the implementation 
   /// of serial commands and the management of communications port.
   /// 
   /// The meter object will configure and open the serial port for MFC / MFM communication (overiding user settings saved in the windows registry). 
   /// </summary>
   public class Meter : IDisposable
   {
      #region Meter Command Constants
      /// <summary>
      /// Four-character reply and command headers. Dispatch compares them by exact, case-sensitive
      /// string equality, so the mixed-case read headers and the upper-case write headers are
      /// distinct. A header added here raises nothing until it also gets a case in Parse or
      /// ParseFactory; otherwise it falls through to ErrorEvent.
      /// </summary>
      public class CMNDS
      {
         /// <summary>
         /// The six headers from "Flow" to "Ttda" each raise their own event from Parse only. None
         /// has a case in ParseFactory, so inside an "Fctr" reply they reach ErrorEvent.
         /// </summary>
         public const string FLOW = "Flow";
         public const string FLOW_PLOTS = "Fplt";
         public const string FLOWwSETPOINT = "Flsp";
         public const string FLOWwSETPOINTwDAC = "Fsdc";
         public const string FLOWwSETPOINTwRDIFF = "Flsd";
         public const string TOTALwDIFFwMA = "Ttda";
         /// <summary>
         /// A plain "Sinv" reply raises SetpointEvent, while "Sinv" as the inner header of an
         /// "Fctr" reply raises FactorySetpointEvent; one reply never raises both.
         /// </summary>
         public const string SETPOINT = "Sinv";
         public const string SETPOINT_ACTIVE = "Setp";
         /// <summary>
         /// "Setf", "Setr" and "Seta" are matched only in Parse, each to its own event.
         /// </summary>
         public const string SETPOINT_FLASH = "Setf";
         public const string SETPOINT_RAM = "Setr";
         public const string SETPOINT_ANALOG = "Seta";
         /// <summary>
         /// "Fscl" is matched only in Parse; wrapped in "Fctr" it has no case and goes to
         /// ErrorEvent.
         /// </summary>
         public const string FULL_SCALE = "Fscl";
         /// <summary>
         /// "Unti", "Sini", "Outi" and "Vlvi" are matched in both parsers, so each raises its plain
         /// event or its Factory event depending only on whether the reply came wrapped.
         /// </summary>
         public const string UNIT_INDEX = "Unti";
         public const string SETPOINT_INDEX = "Sini";
         public const string OUTPUT_INDEX = "Outi";
         public const string VALVE_INDEX = "Vlvi";
         /// <summary>
         /// "Vlvf" and "Vlvr" have plain events only, unlike "Vlvi" above.
         /// </summary>
         public const string VALVE_FLASH_INDEX = "Vlvf";
         public const string VALVE_RAM_INDEX = "Vlvr";
         /// <summary>
         /// "Xwrd", "Gasi", "Strm" and "Unts" each have both a plain and a Factory event.
         /// </summary>
         public const string PASSWORD = "Xwrd";
         public const string GAS_INDEX = "Gasi";
         public const string STREAM = "Strm";
         public const string UNITS = "Unts";
         /// <summary>
         /// "Gnam", "Inpt", "Vset" and "Otpt" are matched only in Parse.
         /// </summary>
         public const string CRNT_GAS_NAME = "Gnam";
         public const string SETPOINT_SOURCE = "Inpt";
         public const string VALVE = "Vset";
         public const string OUTPUT_SOURCE = "Otpt";
         /// <summary>
         /// The six headers "Vern" through "Psfl" are matched in both parsers, so each has a plain
         /// event and a Factory event.
         /// </summary>
         public const string VERSION_NUMBER = "Vern";
         public const string SERIAL_NUMBER = "Srnm";
         public const string MANUFACTURE_NUMBER = "Mfgn";
         public const string DATE = "Date";
         public const string TYPE = "Type";
         public const string PASSFAIL = "Psfl";
         /// <summary>
         /// "Span" raises SpanEvent from Parse only; it is a different string from every numbered
         /// span header further down.
         /// </summary>
         public const string SPAN = "Span";
         /// <summary>
         /// The six sync headers raise six separate events, all from Parse only.
         /// </summary>
         public const string SYNC = "Sync";
         public const string SYNC_ANALOG = "Syan";
         public const string SYNC_TUNE = "Sytn";
         public const string SYNC_CALI = "Syca";
         public const string SYNC_TC = "Sytc";
         public const string SYNC_ALL = "Sall";
         /// <summary>
         /// Each reset header here raises one event from Parse, and none is matched inside "Fctr".
         /// </summary>
         public const string RESET_FACTORY = "Rsfy";
         public const string RESET_TEMPCOMP = "Rstc";
         public const string RESET_CALI = "Rcal";
         public const string RESET_TUNE = "Rtun";
         public const string RESET_ANALOG = "Rana";
         public const string RESET_ZERO = "Rezr";
         /// <summary>
         /// The MFM zero command uses this header. Its replies raise ResetZeroEvent like "Rezr".
         /// </summary>
         public const string ZERO = "Zero"; // moved from rezr for MFM
         /// <summary>
         /// "Test" and "Mark" raise TestEvent and MarkEvent from Parse only.
         /// </summary>
         public const string TEST = "Test";
         public const string MARK = "Mark";
         public const string ERROR = "Errr";
         /// <summary>
         /// The array headers contain brackets but are still compared as plain four-character
         /// strings, and only in Parse.
         /// </summary>
         public const string GAS_FLOW_ARRAY = "Fl[]";
         public const string GAS_DIFF_ARRAY = "Df[]";
         public const string GAS_PARAMS_ARRAY = "Gp[]";
         /// <summary>
         /// "Apkf" is matched only in Parse.
         /// </summary>
         public const string APPLY_KFACTOR = "Apkf";
         /// <summary>
         /// Of the gas headers, "Gasn" through "Gpnt" are matched in both parsers, while "Gasp" and
         /// "Gasx" are matched only in Parse.
         /// </summary>
         public const string GAS_NAME = "Gasn";
         public const string GAS_KFACTOR = "Gask";
         public const string GAS_DENSITY = "Gasd";
         public const string GAS_ZERO = "Gasz";
         public const string GAS_SPAN = "Gass";
         public const string GAS_FULLSCALE = "Gasf";
         public const string GAS_POINTS = "Gpnt";
         public const string GAS_PARAMS = "Gasp";
         public const string GAS_INFO = "Gasx";
         /// <summary>
         /// "Cflw", "Cdff", "Tcmm", "Tctm", "Tcdd", "Tcsm" and "Tctb" are all matched in both
         /// parsers.
         /// </summary>
         public const string CALI_FLOW_DATA = "Cflw";
         public const string CALI_DIFF_DATA = "Cdff";
         public const string TC_MINMAX = "Tcmm";
         public const string TC_TEMPERATURE = "Tctm";
         public const string TC_DIFF_DELTA = "Tcdd";
         public const string TC_SPAN_MODIFIER = "Tcsm";
         public const string TC_TOTAL_BV = "Tctb";
         /// <summary>
         /// The headers "Ppid" through "Pwmx" are matched in both parsers, each with a Factory
         /// event.
         /// </summary>
         public const string P_CONTROL = "Ppid";
         public const string I_CONTROL = "Ipid";
         public const string PREDICTOR = "Pdft";
         public const string PERCENT_CUTOFF = "Perc";
         public const string BOX_CAR = "Boxc";
         public const string MIN_PWM = "Pwmn";
         public const string MAX_PWM = "Pwmx";
         /// <summary>
         /// These four headers are matched only in Parse, unlike the numbered zero and span headers
         /// that follow, which are matched in both.
         /// </summary>
         public const string ANA_OUT_ZERO = "Aotz";
         public const string ANA_OUT_SPAN = "Aots";
         public const string ANA_IN_ZERO = "Ainz";
         public const string ANA_IN_SPAN = "Ains";
         /// <summary>
         /// Where the number leaves a header one character short, a trailing underscore fills it
         /// out to the four characters that ParseFactory cuts off, so "Zo5_" and "Zo10" are both
         /// four long. Zero headers exist for 5, 1, 10, 20 and 4, but span headers only for 5, 10
         /// and 20. The In and Measured groups below follow the same pattern.
         /// </summary>
         public const string OUT_5_ZERO = "Zo5_";
         public const string OUT_1_ZERO = "Zo1_";
         public const string OUT_10_ZERO = "Zo10";
         public const string OUT_20_ZERO = "Zo20";
         public const string OUT_4_ZERO = "Zo4_";
         public const string OUT_5_SPAN = "So5_";
         public const string OUT_10_SPAN = "So10";
         public const string OUT_20_SPAN = "So20";
         public const string IN_5_ZERO = "Zi5_";
         public const string IN_1_ZERO = "Zi1_";
         public const string IN_10_ZERO = "Zi10";
         public const string IN_20_ZERO = "Zi20";
         public const string IN_4_ZERO = "Zi4_";
         public const string IN_5_SPAN = "Si5_";
         public const string IN_10_SPAN = "Si10";
         public const string IN_20_SPAN = "Si20";
         public const string MEASURED_5_ZERO = "M5z_";
         public const string MEASURED_1_ZERO = "M1z_";
         public const string MEASURED_10_ZERO = "M10z";
         public const string MEASURED_20_ZERO = "M20z";
         public const string MEASURED_4_ZERO = "M4z_";
         public const string MEASURED_5_SPAN = "M5s_";
         public const string MEASURED_10_SPAN = "M10s";
         public const string MEASURED_20_SPAN = "M20s";

         /// <summary>
         /// Of the upper-case write headers, "IDSN", "MFGN", "DATE", "TYPE", "FCTY", "WRFL", "ERFL"
         /// and "RDFL" have cases in Parse, and none has a case in ParseFactory.
         /// </summary>
         public const string WRITE_SERIAL_NUMBER = "IDSN";
         public const string WRITE_MANUFACTURE_NUMBER = "MFGN";
         public const string WRITE_DATE = "DATE";
         public const string WRITE_TYPE = "TYPE";
         public const string WRITE_PASSFAIL = "PSFL";
         public const string WRITE_FACTORY = "FCTY";
         public const string WRITE_FLASH = "WRFL";
         public const string ERASE_FLASH = "ERFL";
         public const string READ_FLASH = "RDFL";
         public const string WRITE_TEMPERATURE = "TEMP";
         public const string WRITE_DIFF_DELTA = "TDIF";
         public const string WRITE_SPAN_MODIFIER = "TSPM";
         public const string WRITE_TOTAL_BV = "TTOT";

         /// <summary>
         /// The header of a wrapper reply whose data begins with another header. See ParseFactory.
         /// </summary>
         public const string FACTORY = "Fctr";

         public const string VERSION_NUMBER_OLD = "?Ver";
         public const string SERIAL_NUMBER_OLD = "?Srn";

         /// <summary>
         /// "Grph" raises GraphEvent from Parse only.
         /// </summary>
         public const string GRAPH_VALUE = "Grph";
         /// <summary>
         /// These eight communication-setting headers are the only ones that raise the same event
         /// from Parse and from ParseFactory.
         /// </summary>
         public const string MODBUS_FLAG = "Mbfg";
         public const string DEVICE_ADDRESS = "Addr";
         public const string BAUD_RATE = "Baud";
         public const string PARITY = "Prty";
         public const string CHAR_GAP_TIME = "Ctim";
         public const string MESSAGE_GAP_TIME = "Mtim";
         public const string XMIT_DLY_TIME = "Xtim";
         public const string MESSAGE_TIMEOUT = "Otim";
      }
      #endregion
      /// <summary>
      /// Provides access to event handle for synchronous communications. This event is set on every message received.
      /// 
      /// This is an auto reset event so alwasy it wait for a signal before proceeding.  
      /// </summary>
      public EventWaitHandle meterWait;

      /// <summary>
      /// Provides access to serial port protocol management. 
      /// </summary>
      protected MFPort mf;


      /// <summary>
      /// Builds the wait handle first, then the MFPort, then subscribes. The handler calls
      /// meterWait.Set, so the handle has to exist before any reply can be delivered. The
      /// parameters go only to MFPort's constructor; Meter keeps no copy and reads them back
      /// through PortParams.
      /// </summary>
      public Meter(MeterParameters.MeterParameters.PortParameters portParams)
      {
         // The handle starts signalled, so the first WaitOne returns at once even if no reply has
         // arrived yet. Being auto-reset, each Set releases exactly one waiter and then clears
         // again.
         meterWait = new EventWaitHandle(true, EventResetMode.AutoReset);

         // This is the only place in Meter that attaches a handler to mf, so every typed event
         // depends on this one subscription.
         mf = new MFPort(portParams);
         // Every reply the port decodes comes through mf_MessageReceivedEvent, on whatever thread
         // MFPort raises its event.
         mf.MessageReceivedEvent += new MFPort.MessageReceivedHandler(mf_MessageReceivedEvent);
      }

      /// <summary>
      /// Dispose of serial port protocol object. 
      /// </summary>
      public void Dispose()
      {
         // Closes the port before disposing the protocol object, so the port is no longer open
         // when MFPort releases its resources.
         this.Close();
         // Calling Dispose a second time repeats both Close and mf.Dispose; whether MFPort accepts
         // that is decided there.
         mf.Dispose();
      }

      /// <summary>
      /// Gets the serial port paramters saved in the windows registry. 
      /// 
      /// The serial port paramters will always be overidden as the MFC/MFM requires: 
      /// 8 data bits, 1 stop bit, no parity, 9600 baud rate. Unless the Ascii parity
      /// flag is set to true. 
      /// </summary>
      public MeterParameters.MeterParameters.PortParameters PortParams
      {
         // Passes straight through to MFPort. Any forcing of data bits, stop bits, parity or baud
         // is done there.
         set { mf.PortParams = value; }
         get { return mf.PortParams; }
      }
     
      /// <summary>
      /// Win32 friendly serial port name. i.e. COM1
      /// </summary>
      public string Name
      {
         // Name and the properties below hold no state in Meter. Each get and set goes straight to
         // mf, so a value set here and read back comes from MFPort.
         get { return mf.Name; }
         set { mf.Name = value; }
      }

      /// <summary>
      /// The meter's ASCII communications address. 
      /// </summary>
      public string Address
      {
         // This is the address mf uses. Each reply carries its own Address in MeterEventArgs, and
         // ParseFactory copies that reply address into the unpacked arguments.
         get { return mf.Address; }
         set { mf.Address = value; }
      }

      /// <summary>
      /// Serial port commmunications baudrate. 9600, e.g.
      /// </summary>
      public int BaudRate
      {
         get { return mf.BaudRate; }
         set { mf.BaudRate = value; }
      }

      /// <summary>
      /// Serial port communications parity bit. None, even, odd, mark, space are supported. 
      /// </summary>
      public System.IO.Ports.Parity Parity
      {
         get { return mf.Parity; }
         set { mf.Parity = value; }
      }

      /// <summary>
      /// Serial port communications stop bit. 1, 2 or 1.5 stop bits may be used. 
      /// </summary>
      public System.IO.Ports.StopBits StopBits
      {
         get { return mf.StopBits; }
         set { mf.StopBits = value; }
      }

      /// <summary>
      /// Adds Odd parity to the serial port communications protocol. Only the high order data bit is used for check. Set to true by default. 
      /// </summary>
      public bool Ascii
      {
         // Ascii, Ascii485, AsciiModbus and RTUModbus are four separate flags stored on mf; Meter
         // neither checks nor combines them.
         get { return mf.Ascii; }
         set { mf.Ascii = value; }
      }

      /// <summary>
      /// Enables Odd parity with the RS-485 communications protocol. Set to true by default.
      /// </summary>
      public bool Ascii485
      {
         get { return mf.Ascii485; }
         set { mf.Ascii485 = value; }
      }

      /// <summary>
      /// Enables Odd parity with the MODBUS ASCII communications protocol. Set to true by default.
      /// </summary>
      public bool AsciiModbus
      {
         get { return mf.AsciiModbus; }
         set { mf.AsciiModbus = value; }
      }

      /// <summary>
      /// Enables RTU mode for the MODBUS protocol. Set to false by default for RS-232 mode.
      /// </summary>
      public bool RTUModbus
      {
         get { return mf.RTUModbus; }
         set { mf.RTUModbus = value; }
      }

      /// <summary>
      /// Handles messages received by the serial port protocol object. Factory messages are
      /// unpacked before dispatch; every message raises the message event and signals the wait handle.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      void mf_MessageReceivedEvent(object sender, MFPort.MeterEventArgs e)
      {
         // Factory replies carry a second header inside their data, so they are unpacked and
         // dispatched by that inner header instead.
         if (e.Header == CMNDS.FACTORY)
            ParseFactory(e);
         else
            Parse(e);

         // This runs after the typed event, so MessageEvent subscribers always see a message after
         // its specific handlers. It gets the outer arguments, so a factory reply shows here with
         // header "Fctr".
         OnMessageEvent(e);

         // Signal message was received.
         meterWait.Set();
      }

      #region Serial Port Framework Passthroughs
      /// <summary>
      /// Clears the serial port transmit and receive buffers. 
      /// </summary>
      public void SendQueueClear()
      {
         mf.SendQueueClear();
      }

      /// <summary>
      /// Gets the number of bytes in the serial port transmit buffer. 
      /// </summary>
      public int SendQueueCount
      {
         get { return mf.SendQueueCount; }
      }

      /// <summary>
      /// Get the serial port object. 
      /// </summary>
      public System.IO.Ports.SerialPort Port
      {
         get
         {
            return mf.Port;
         }
      }

      /// <summary>
      /// Serial port name as string in windows. 
      /// </summary>
      public string PortName
      {
         // PortName and Name are separate properties on mf; which one Open uses is decided in
         // MFPort.
         set { mf.PortName = value; }
         get { return mf.PortName; }
      }

      /// <summary>
      /// Gets the communication port status.
      /// </summary>
      public bool IsOpen
      {
         get
         {
            return mf.IsOpen;
         }
      }

      /// <summary>
      /// Gets the 4 character meter command received. 
      /// </summary>
      public string Header
      {
         get
         {
            // Read from mf on each call, not taken from the last reply Meter dispatched.
            // ParseFactory never writes its inner header back to mf, so for a factory reply this
            // does not show the inner header.
            return mf.Header;
         }
      }

      /// <summary>
      /// Get the meter command parameters. 
      /// </summary>
      public string Data
      {
         // Like Header, this is MFPort's value. The data a factory handler gets, with the inner
         // header removed, exists only in the unpacked event arguments.
         get { return mf.Data; }
      }

      /// <summary>
      /// Opens the serial port using the parameters saved in the windows registry. 
      /// </summary>
      public void Open(MeterParameters.MeterParameters.PortParameters portParams)
      {
         // Dispose calls Close itself, so a caller that opens here only needs Dispose at the end.
         // The reply subscription was already made in the constructor, before any Open.
         mf.Open(portParams);
      }

      /// <summary>
      /// Closes the serial port and deallocates the windows resources.
      /// </summary>
      public void Close()
      {
         mf.Close();
      }
      #endregion

      #region Serial Port Framework Extensions

      /// <summary>
      /// Forwards to MFPort unchanged. How SendMeter, WriteMeter, ReadMeter and the factory
      /// variants frame the command is defined in MFPort.
      /// </summary>
      public void SendMeter(string cmnd, string data)
      {         
         // No waiting happens here. Because meterWait starts signalled and auto-resets, a first
         // WaitOne returns at once with no reply. Consuming that initial signal with one WaitOne
         // before the first send makes the next WaitOne return only when some reply, of any
         // header, has been fully dispatched.
         mf.SendMeter(cmnd, data);
      }

      /// <summary>
      /// WriteMeter and ReadMeter, like SendMeter, return when MFPort returns. Any reply arrives
      /// later through the handler, the only place in Meter that sets meterWait.
      /// </summary>
      public void WriteMeter(string cmnd, string data)
      {         
         mf.WriteMeter(cmnd, data);
      }

      public void ReadMeter(string cmnd, string data)
      {
         mf.ReadMeter(cmnd, data);
      }

      /// <summary>
      /// A factory read is answered with an "Fctr" reply, which is unpacked by ParseFactory.
      /// </summary>
      public void ReadFactoryMeter(string cmnd, string data)
      {
         mf.ReadFactoryMeter(cmnd, data);
      }

      /// <summary>
      /// The header of the reply decides dispatch, not which call was made: only a reply headed
      /// "Fctr" goes through ParseFactory.
      /// </summary>
      public void WriteFactoryMeter(string cmnd, string data)
      {
         mf.WriteFactoryMeter(cmnd, data);
      }
      #endregion

      #region Parse Messages
      /// <summary>
      /// Maps a non-factory reply to exactly one typed event by its four-character header. Nothing
      /// is raised here beyond that one event; MessageEvent and the wait handle are handled by the
      /// caller.
      /// </summary>
      private void Parse(MFPort.MeterEventArgs meArgs)
      {
         // A null Header matches no case and lands in default, because a C# string switch with no
         // null case sends null there.
         switch (meArgs.Header)
         {
            // Each case calls one On... method and breaks, so no header raises two typed events.
            // Case order does not affect the result, since C# rejects duplicate labels.
            case CMNDS.FLOW:
               OnFlowEvent(meArgs);
               break;
            case CMNDS.FLOW_PLOTS:
               OnFlowPlotsEvent(meArgs);
               break;
            case CMNDS.FLOWwSETPOINT:
               OnFlowSetpointEvent(meArgs);
               break;
            case CMNDS.FLOWwSETPOINTwDAC:
               OnFlowSetpointDacEvent(meArgs);
               break;
            case CMNDS.FLOWwSETPOINTwRDIFF:
               OnFlowSetpointRDiffEvent(meArgs);
               break;
            case CMNDS.TOTALwDIFFwMA:
               OnTotalDiffMaEvent(meArgs);
               break;
            // "Sinv" here raises SetpointEvent, but the "Setp" constant never appears as a label.
            case CMNDS.SETPOINT:
               OnSetpointEvent(meArgs);
               break;
            case CMNDS.SETPOINT_FLASH:
               OnSetpointFlashEvent(meArgs);
               break;
            case CMNDS.SETPOINT_RAM:
               OnSetpointRamEvent(meArgs);
               break;
            case CMNDS.SETPOINT_ANALOG:
               OnSetpointAnalogEvent(meArgs);
               break;
            case CMNDS.FULL_SCALE:
               OnFullScaleEvent(meArgs);
               break;
            case CMNDS.UNIT_INDEX:
               OnUnitIndexEvent(meArgs);
               break;
            case CMNDS.SETPOINT_INDEX:
               OnSetpointIndexEvent(meArgs);
               break;
            case CMNDS.OUTPUT_INDEX:
               OnOutputIndexEvent(meArgs);
               break;
            // The three valve index headers map to three different events.
            case CMNDS.VALVE_INDEX:
               OnValveIndexEvent(meArgs);
               break;
            case CMNDS.VALVE_FLASH_INDEX:
               OnValveFlashEvent(meArgs);
               break;
            case CMNDS.VALVE_RAM_INDEX:
               OnValveRamEvent(meArgs);
               break;
            // The data of an "Xwrd" reply is passed on unread; Meter does not inspect it.
            case CMNDS.PASSWORD:
               OnPassWordEvent(meArgs);
               break;
            case CMNDS.GAS_INDEX:
               OnGasIndexEvent(meArgs);
               break;
            case CMNDS.STREAM:
               OnStreamEvent(meArgs);
               break;
            // GasNameEvent is raised by "Gasn" further down, not by "Gnam".
            case CMNDS.CRNT_GAS_NAME:
               OnCrntGasNameEvent(meArgs);
               break;
            case CMNDS.UNITS:
               OnUnitsEvent(meArgs);
               break;
            case CMNDS.SETPOINT_SOURCE:
               OnSetpointSourceEvent(meArgs);
               break;
            case CMNDS.VALVE:
               OnValveEvent(meArgs);
               break;
            case CMNDS.OUTPUT_SOURCE:
               OnOutputSourceEvent(meArgs);
               break;
            case CMNDS.VERSION_NUMBER:
               OnVersionNumberEvent(meArgs);
               break;
            case CMNDS.SERIAL_NUMBER:
               OnSerialNumberEvent(meArgs);
               break;
            // Inside an "Fctr" reply, "Mfgn" raises FactoryManufactureNumberEvent instead of this
            // one.
            case CMNDS.MANUFACTURE_NUMBER:
               OnManufactureNumberEvent(meArgs);
               break;
            // The upper-case write header "MFGN" is routed to the same event as the read header
            // "Mfgn". Subscribers receive both and can only tell them apart by e.Header.
            case CMNDS.WRITE_MANUFACTURE_NUMBER:
               OnManufactureNumberEvent(meArgs);
               break;
            case CMNDS.DATE:
               OnDateEvent(meArgs);
               break;
            case CMNDS.TYPE:
               OnTypeEvent(meArgs);
               break;
            case CMNDS.PASSFAIL:
               OnPassFailEvent(meArgs);
               break;
            // "Span" is a separate header from the "So", "Si" and "M" span headers further down.
            case CMNDS.SPAN:
               OnSpanEvent(meArgs);
               break;
            case CMNDS.SYNC:
               OnSyncEvent(meArgs);
               break;
            // "Sall" is tested before "Syan" here, unlike the CMNDS order, with no effect on the
            // result.
            case CMNDS.SYNC_ALL:
               OnSyncAllEvent(meArgs);
               break;
            case CMNDS.SYNC_ANALOG:
               OnSyncAnalogEvent(meArgs);
               break;
            case CMNDS.SYNC_TUNE:
               OnSyncTuneEvent(meArgs);
               break;
            case CMNDS.SYNC_CALI:
               OnSyncCaliEvent(meArgs);
               break;
            case CMNDS.SYNC_TC:
               OnSyncTCEvent(meArgs);
               break;
            // The reset cases map one header to one event, except for the stacked "Rezr" and
            // "Zero" pair below.
            case CMNDS.RESET_FACTORY:
               OnResetFactoryEvent(meArgs);
               break;
            case CMNDS.RESET_CALI:
               OnResetCaliEvent(meArgs);
               break;
            case CMNDS.RESET_TUNE:
               OnResetTuneEvent(meArgs);
               break;
            case CMNDS.RESET_ANALOG:
               OnResetAnalogEvent(meArgs);
               break;
            case CMNDS.RESET_TEMPCOMP:
               OnResetTCEvent(meArgs);
               break;
            // The empty case label falls into the next one, so both headers run OnResetZeroEvent.
            // Handlers can tell them apart only through e.Header.
            case CMNDS.RESET_ZERO:
            case CMNDS.ZERO:
               OnResetZeroEvent(meArgs);
               break;
            case CMNDS.TEST:
               OnTestEvent(meArgs);
               break;
            case CMNDS.MARK:
               OnMarkEvent(meArgs);
               break;
            // "Gasn" to "Gpnt" raise the plain gas events here; "Gasx" and "Gasp" follow and have
            // no factory twins.
            case CMNDS.GAS_NAME:
               OnGasNameEvent(meArgs);
               break;
            case CMNDS.GAS_KFACTOR:
               OnGasKFactorEvent(meArgs);
               break;
            case CMNDS.GAS_DENSITY:
               OnGasDensityEvent(meArgs);
               break;
            case CMNDS.GAS_ZERO:
               OnGasZeroEvent(meArgs);
               break;
            case CMNDS.GAS_SPAN:
               OnGasSpanEvent(meArgs);
               break;
            case CMNDS.GAS_FULLSCALE:
               OnGasFullScaleEvent(meArgs);
               break;
            case CMNDS.GAS_POINTS:
               OnGasPointsEvent(meArgs);
               break;
            case CMNDS.GAS_INFO:
               OnGasInfoEvent(meArgs);
               break;
            case CMNDS.GAS_PARAMS:
               OnGasParamsEvent(meArgs);
               break;
            // The array replies go to their own events, and MessageEvent still sees them
            // afterwards like any other reply.
            case CMNDS.GAS_FLOW_ARRAY:
               OnFlowArrayEvent(meArgs);
               break;
            case CMNDS.GAS_DIFF_ARRAY:
               OnDiffArrayEvent(meArgs);
               break;
            case CMNDS.GAS_PARAMS_ARRAY:
               OnGasParamsArrayEvent(meArgs);
               break;
            case CMNDS.CALI_FLOW_DATA:
               OnCaliFlowDataEvent(meArgs);
               break;
            case CMNDS.CALI_DIFF_DATA:
               OnCaliDiffDataEvent(meArgs);
               break;
            case CMNDS.APPLY_KFACTOR:
               OnApplyKFactorEvent(meArgs);
               break;
            case CMNDS.TC_MINMAX:
               OnTCMinMaxEvent(meArgs);
               break;
            case CMNDS.TC_TEMPERATURE:
               OnTCTemperatureEvent(meArgs);
               break;
            case CMNDS.TC_DIFF_DELTA:
               OnTCDiffDeltaEvent(meArgs);
               break;
            case CMNDS.TC_SPAN_MODIFIER:
               OnTCSpanModifierEvent(meArgs);
               break;
            case CMNDS.TC_TOTAL_BV:
               OnTCTotalBVEvent(meArgs);
               break;
            case CMNDS.P_CONTROL:
               OnP_ControlEvent(meArgs);
               break;
            case CMNDS.I_CONTROL:
               OnI_ControlEvent(meArgs);
               break;
            case CMNDS.PREDICTOR:
               OnPredictorEvent(meArgs);
               break;
            case CMNDS.PERCENT_CUTOFF:
               OnPercentCutOffEvent(meArgs);
               break;
            case CMNDS.BOX_CAR:
               OnBoxCarEvent(meArgs);
               break;
            case CMNDS.MIN_PWM:
               OnMinPWM_Event(meArgs);
               break;
            case CMNDS.MAX_PWM:
               OnMaxPWM_Event(meArgs);
               break;
            case CMNDS.ANA_OUT_ZERO:
               OnAnaOutZeroEvent(meArgs);
               break;
            case CMNDS.ANA_OUT_SPAN:
               OnAnaOutSpanEvent(meArgs);
               break;
            case CMNDS.ANA_IN_ZERO:
               OnAnaInZeroEvent(meArgs);
               break;
            case CMNDS.ANA_IN_SPAN:
               OnAnaInSpanEvent(meArgs);
               break;
            // Each numbered zero or span header has its own event; no two share one.
            case CMNDS.OUT_5_ZERO:
               OnOut5ZeroEvent(meArgs);
               break;
            case CMNDS.OUT_1_ZERO:
               OnOut1ZeroEvent(meArgs);
               break;
            case CMNDS.OUT_10_ZERO:
               OnOut10ZeroEvent(meArgs);
               break;
            case CMNDS.OUT_20_ZERO:
               OnOut20ZeroEvent(meArgs);
               break;
            case CMNDS.OUT_4_ZERO:
               OnOut4ZeroEvent(meArgs);
               break;
            case CMNDS.OUT_5_SPAN:
               OnOut5SpanEvent(meArgs);
               break;
            case CMNDS.OUT_10_SPAN:
               OnOut10SpanEvent(meArgs);
               break;
            case CMNDS.OUT_20_SPAN:
               OnOut20SpanEvent(meArgs);
               break;
            case CMNDS.IN_5_ZERO:
               OnIn5ZeroEvent(meArgs);
               break;
            case CMNDS.IN_1_ZERO:
               OnIn1ZeroEvent(meArgs);
               break;
            case CMNDS.IN_10_ZERO:
               OnIn10ZeroEvent(meArgs);
               break;
            case CMNDS.IN_20_ZERO:
               OnIn20ZeroEvent(meArgs);
               break;
            case CMNDS.IN_4_ZERO:
               OnIn4ZeroEvent(meArgs);
               break;
            case CMNDS.IN_5_SPAN:
               OnIn5SpanEvent(meArgs);
               break;
            case CMNDS.IN_10_SPAN:
               OnIn10SpanEvent(meArgs);
               break;
            case CMNDS.IN_20_SPAN:
               OnIn20SpanEvent(meArgs);
               break;
            case CMNDS.MEASURED_5_ZERO:
               OnMeasured5ZeroEvent(meArgs);
               break;
            case CMNDS.MEASURED_1_ZERO:
               OnMeasured1ZeroEvent(meArgs);
               break;
            case CMNDS.MEASURED_10_ZERO:
               OnMeasured10ZeroEvent(meArgs);
               break;
            case CMNDS.MEASURED_20_ZERO:
               OnMeasured20ZeroEvent(meArgs);
               break;
            case CMNDS.MEASURED_4_ZERO:
               OnMeasured4ZeroEvent(meArgs);
               break;
            case CMNDS.MEASURED_5_SPAN:
               OnMeasured5SpanEvent(meArgs);
               break;
            case CMNDS.MEASURED_10_SPAN:
               OnMeasured10SpanEvent(meArgs);
               break;
            case CMNDS.MEASURED_20_SPAN:
               OnMeasured20SpanEvent(meArgs);
               break;

            // These upper-case headers raise the Write..., Erase... and Read... events. The
            // mixed-case "Date" and "Type" above raise DateEvent and TypeEvent instead.
            case CMNDS.WRITE_SERIAL_NUMBER:
               OnWriteSerialEvent(meArgs);
               break;
            case CMNDS.WRITE_DATE:
               OnWriteDateEvent(meArgs);
               break;
            case CMNDS.WRITE_TYPE:
               OnWriteTypeEvent(meArgs);
               break;
            case CMNDS.WRITE_FACTORY:
               OnWriteFactoryEvent(meArgs);
               break;
            case CMNDS.WRITE_FLASH:
               OnWriteFlashEvent(meArgs);
               break;
            case CMNDS.ERASE_FLASH:
               OnEraseFlashEvent(meArgs);
               break;
            case CMNDS.READ_FLASH:
               OnReadFlashEvent(meArgs);
               break;
            case CMNDS.GRAPH_VALUE:
               OnGraphEvent(meArgs);
               break;
            // These eight communication-setting cases are repeated with the same calls in
            // ParseFactory.
            case CMNDS.MODBUS_FLAG:
               OnModbusFlagEvent(meArgs);
               break;
            case CMNDS.DEVICE_ADDRESS:
               OnDeviceAddressEvent(meArgs);
               break;
            case CMNDS.BAUD_RATE:
               OnBaudRateEvent(meArgs);
               break;
            case CMNDS.PARITY:
               OnParityEvent(meArgs);
               break;
            case CMNDS.CHAR_GAP_TIME:
               OnCharGapTimeEvent(meArgs);
               break;
            case CMNDS.MESSAGE_GAP_TIME:
               OnMessageGapTimeEvent(meArgs);
               break;
            case CMNDS.XMIT_DLY_TIME:
               OnXmitDlyTimeEvent(meArgs);
               break;
            case CMNDS.MESSAGE_TIMEOUT:
               OnMessageTimeOutEvent(meArgs);
               break;
            // Parse is only called from mf_MessageReceivedEvent after "Fctr" has been filtered out
            // there.
            case CMNDS.FACTORY:
               ParseFactory(meArgs);
               break;
            default:
               // Any header with no case above ends up here. That includes "Errr" itself, "Setp",
               // "Psfl" written as "PSFL", "MFGN" aside, the write headers without
               // a case ("PSFL", "TEMP", "TDIF", "TSPM", "TTOT"), "?Ver" and "?Srn". Matching is
               // exact and case-sensitive.
               OnErrorEvent(meArgs);
               break;
         }
      }

      /// <summary>
      /// Splits a factory reply's data into an inner four-character header and the remaining data.
      /// It then raises the factory-specific event for that inner header. Only a subset of headers
      /// has a factory event.
      /// </summary>
      private void ParseFactory(MFPort.MeterEventArgs meterArgs)
      {
         // The locals Address, Header and Data hide Meter's own properties of the same names
         // inside this method, so these lines read the reply, not mf.
         string Address = meterArgs.Address;
         // Factory data must hold at least four characters, or Substring throws
         // ArgumentOutOfRangeException. For example, data "Unti03" gives header "Unti" and data
         // "03". Data of exactly four characters gives an empty data string.
         string Header = meterArgs.Data.Substring(0, 4);
         // A null Data would already have thrown on the line above. Any exception here leaves
         // mf_MessageReceivedEvent before MessageEvent and meterWait.Set run for that reply.
         string Data = meterArgs.Data.Substring(4);
         string LRC = meterArgs.LRC;

         // The unpacked arguments keep the address and LRC of the outer "Fctr" message. Only the
         // header and data are replaced.
         MFPort.MeterEventArgs e = new MFPort.MeterEventArgs(Address, Header, Data, LRC);

         // The switch sees only the inner header. An inner "Fctr" has no case, so a doubly wrapped
         // reply is not unpacked again and raises ErrorEvent.
         switch (e.Header)
         {
            // Each case below raises a Factory event whose plain twin Parse raises for the same
            // header, so one header reaches one of two events depending only on the wrapper.
            case CMNDS.SETPOINT:
               OnFactorySetpointEvent(e);
               break;
            case CMNDS.UNIT_INDEX:
               OnFactoryUnitIndexEvent(e);
               break;
            case CMNDS.SETPOINT_INDEX:
               OnFactorySetpointIndexEvent(e);
               break;
            case CMNDS.OUTPUT_INDEX:
               OnFactoryOutputIndexEvent(e);
               break;
            case CMNDS.VALVE_INDEX:
               OnFactoryValveIndexEvent(e);
               break;
            case CMNDS.PASSWORD:
               OnFactoryPassWordEvent(e);
               break;
            case CMNDS.GAS_INDEX:
               OnFactoryGasIndexEvent(e);
               break;
            case CMNDS.STREAM:
               OnFactoryStreamEvent(e);
               break;
            case CMNDS.UNITS:
               OnFactoryUnitsEvent(e);
               break;
            // Inner identity headers must use the mixed-case spelling. An inner upper-case "MFGN"
            // or "DATE" has no case here and goes to ErrorEvent.
            case CMNDS.VERSION_NUMBER:
               OnFactoryVersionNumberEvent(e);
               break;
            case CMNDS.SERIAL_NUMBER:
               OnFactorySerialNumberEvent(e);
               break;
            case CMNDS.MANUFACTURE_NUMBER:
               OnFactoryManufactureNumberEvent(e);
               break;
            case CMNDS.DATE:
               OnFactoryDateEvent(e);
               break;
            case CMNDS.TYPE:
               OnFactoryTypeEvent(e);
               break;
            case CMNDS.PASSFAIL:
               OnFactoryPassFailEvent(e);
               break;
            case CMNDS.GAS_NAME:
               OnFactoryGasNameEvent(e);
               break;
            case CMNDS.GAS_KFACTOR:
               OnFactoryGasKFactorEvent(e);
               break;
            case CMNDS.GAS_DENSITY:
               OnFactoryGasDensityEvent(e);
               break;
            case CMNDS.GAS_ZERO:
               OnFactoryGasZeroEvent(e);
               break;
            case CMNDS.GAS_SPAN:
               OnFactoryGasSpanEvent(e);
               break;
            case CMNDS.GAS_FULLSCALE:
               OnFactoryGasFullScaleEvent(e);
               break;
            case CMNDS.GAS_POINTS:
               OnFactoryGasPointsEvent(e);
               break;
            case CMNDS.CALI_FLOW_DATA:
               OnFactoryCaliFlowDataEvent(e);
               break;
            case CMNDS.CALI_DIFF_DATA:
               OnFactoryCaliDiffDataEvent(e);
               break;
            case CMNDS.TC_MINMAX:
               OnFactoryTCMinMaxEvent(e);
               break;
            case CMNDS.TC_TEMPERATURE:
               OnFactoryTCTemperatureEvent(e);
               break;
            case CMNDS.TC_DIFF_DELTA:
               OnFactoryTCDiffDeltaEvent(e);
               break;
            case CMNDS.TC_SPAN_MODIFIER:
               OnFactoryTCSpanModifierEvent(e);
               break;
            case CMNDS.TC_TOTAL_BV:
               OnFactoryTCTotalBVEvent(e);
               break;
            case CMNDS.P_CONTROL:
               OnFactoryP_ControlEvent(e);
               break;
            case CMNDS.I_CONTROL:
               OnFactoryI_ControlEvent(e);
               break;
            case CMNDS.PREDICTOR:
               OnFactoryPredictorEvent(e);
               break;
            case CMNDS.PERCENT_CUTOFF:
               OnFactoryPercentCutOffEvent(e);
               break;
            case CMNDS.BOX_CAR:
               OnFactoryBoxCarEvent(e);
               break;
            case CMNDS.MIN_PWM:
               OnFactoryMinPWM_Event(e);
               break;
            case CMNDS.MAX_PWM:
               OnFactoryMaxPWM_Event(e);
               break;
            // The numbered zero and span headers repeat Parse's set one to one, each with a
            // Factory event.
            case CMNDS.OUT_5_ZERO:
               OnFactoryOut5ZeroEvent(e);
               break;
            case CMNDS.OUT_1_ZERO:
               OnFactoryOut1ZeroEvent(e);
               break;
            case CMNDS.OUT_10_ZERO:
               OnFactoryOut10ZeroEvent(e);
               break;
            case CMNDS.OUT_20_ZERO:
               OnFactoryOut20ZeroEvent(e);
               break;
            case CMNDS.OUT_4_ZERO:
               OnFactoryOut4ZeroEvent(e);
               break;
            case CMNDS.OUT_5_SPAN:
               OnFactoryOut5SpanEvent(e);
               break;
            case CMNDS.OUT_10_SPAN:
               OnFactoryOut10SpanEvent(e);
               break;
            case CMNDS.OUT_20_SPAN:
               OnFactoryOut20SpanEvent(e);
               break;
            case CMNDS.IN_5_ZERO:
               OnFactoryIn5ZeroEvent(e);
               break;
            case CMNDS.IN_1_ZERO:
               OnFactoryIn1ZeroEvent(e);
               break;
            case CMNDS.IN_10_ZERO:
               OnFactoryIn10ZeroEvent(e);
               break;
            case CMNDS.IN_20_ZERO:
               OnFactoryIn20ZeroEvent(e);
               break;
            case CMNDS.IN_4_ZERO:
               OnFactoryIn4ZeroEvent(e);
               break;
            case CMNDS.IN_5_SPAN:
               OnFactoryIn5SpanEvent(e);
               break;
            case CMNDS.IN_10_SPAN:
               OnFactoryIn10SpanEvent(e);
               break;
            case CMNDS.IN_20_SPAN:
               OnFactoryIn20SpanEvent(e);
               break;
            case CMNDS.MEASURED_5_ZERO:
               OnFactoryMeasured5ZeroEvent(e);
               break;
            case CMNDS.MEASURED_1_ZERO:
               OnFactoryMeasured1ZeroEvent(e);
               break;
            case CMNDS.MEASURED_10_ZERO:
               OnFactoryMeasured10ZeroEvent(e);
               break;
            case CMNDS.MEASURED_20_ZERO:
               OnFactoryMeasured20ZeroEvent(e);
               break;
            case CMNDS.MEASURED_4_ZERO:
               OnFactoryMeasured4ZeroEvent(e);
               break;
            case CMNDS.MEASURED_5_SPAN:
               OnFactoryMeasured5SpanEvent(e);
               break;
            case CMNDS.MEASURED_10_SPAN:
               OnFactoryMeasured10SpanEvent(e);
               break;
            case CMNDS.MEASURED_20_SPAN:
               OnFactoryMeasured20SpanEvent(e);
               break;
            // The communication-setting headers raise the same events here as in Parse, not
            // separate factory events. A subscriber sees the same event whether or not the reply
            // came wrapped in "Fctr".
            case CMNDS.MODBUS_FLAG:
               OnModbusFlagEvent(e);
               break;
            case CMNDS.DEVICE_ADDRESS:
               OnDeviceAddressEvent(e);
               break;
            case CMNDS.BAUD_RATE:
               OnBaudRateEvent(e);
               break;
            case CMNDS.PARITY:
               OnParityEvent(e);
               break;
            case CMNDS.CHAR_GAP_TIME:
               OnCharGapTimeEvent(e);
               break;
            case CMNDS.MESSAGE_GAP_TIME:
               OnMessageGapTimeEvent(e);
               break;
            case CMNDS.XMIT_DLY_TIME:
               OnXmitDlyTimeEvent(e);
               break;
            case CMNDS.MESSAGE_TIMEOUT:
               OnMessageTimeOutEvent(e);
               break;
            // An unknown inner header raises ErrorEvent with the unpacked arguments, so e.Header
            // is the inner four characters, not "Fctr".
            default:
               OnErrorEvent(e);
               break;
         }
      }
      #endregion
      #region Events
      /// <summary>
      /// Raised for every reply, known or unknown, after its typed event.
      /// </summary>
      public event MeterDelegate MessageEvent;
      /// <summary>
      /// Each On...Event raises its event only when it has subscribers. Handlers run synchronously
      /// on the thread that delivered the message, before meterWait is signalled. The pattern is
      /// the same for every event below.
      /// </summary>
      protected virtual void OnMessageEvent(MFPort.MeterEventArgs e)
      {
         if (MessageEvent != null)
         {
            // Multicast handlers run in the order they subscribed. For a plain reply this is the
            // same argument object the typed handler already received; for a factory reply it is
            // the outer object, not the one ParseFactory built.
            MessageEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Flow" from Parse only, with the reply's Header and Data as MFPort decoded them.
      /// </summary>
      public event MeterDelegate FlowEvent;
      /// <summary>
      /// A subclass may override this protected virtual method. An override that skips the base
      /// call silences FlowEvent, while MessageEvent and meterWait still fire for the reply. The
      /// same holds for every On... method below.
      /// </summary>
      protected virtual void OnFlowEvent(MFPort.MeterEventArgs e)
      {
         if (FlowEvent != null)
         {
            // An exception from a FlowEvent handler propagates out through Parse and
            // mf_MessageReceivedEvent, skipping MessageEvent and meterWait.Set for that reply; the
            // same is true of every typed event.
            FlowEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Fplt" from Parse only.
      /// </summary>
      public event MeterDelegate FlowPlotsEvent;
      protected virtual void OnFlowPlotsEvent(MFPort.MeterEventArgs e)
      {
         if (FlowPlotsEvent != null)
         {
            FlowPlotsEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Flsp" from Parse only.
      /// </summary>
      public event MeterDelegate FlowSetpointEvent;
      protected virtual void OnFlowSetpointEvent(MFPort.MeterEventArgs e)
      {
         if (FlowSetpointEvent != null)
         {
            FlowSetpointEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Fsdc" from Parse only.
      /// </summary>
      public event MeterDelegate FlowSetpointDacEvent;
      protected virtual void OnFlowSetpointDacEvent(MFPort.MeterEventArgs e)
      {
         if (FlowSetpointDacEvent != null)
         {
            FlowSetpointDacEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Flsd" from Parse only.
      /// </summary>
      public event MeterDelegate FlowSetpointRDiffEvent;
      protected virtual void OnFlowSetpointRDiffEvent(MFPort.MeterEventArgs e)
      {
         if (FlowSetpointRDiffEvent != null)
         {
            FlowSetpointRDiffEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Ttda" from Parse only; no factory event exists for it.
      /// </summary>
      public event MeterDelegate TotalDiffMaEvent;
      protected virtual void OnTotalDiffMaEvent(MFPort.MeterEventArgs e)
      {
         if (TotalDiffMaEvent != null)
         {
            TotalDiffMaEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Sinv" reply. The wrapped form goes to FactorySetpointEvent, so a
      /// handler watching both covers either path.
      /// </summary>
      public event MeterDelegate SetpointEvent;
      protected virtual void OnSetpointEvent(MFPort.MeterEventArgs e)
      {
         if (SetpointEvent != null)
         {
            SetpointEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Setf" from Parse only.
      /// </summary>
      public event MeterDelegate SetpointFlashEvent;
      protected virtual void OnSetpointFlashEvent(MFPort.MeterEventArgs e)
      {
         if (SetpointFlashEvent != null)
         {
            SetpointFlashEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Setr" from Parse only.
      /// </summary>
      public event MeterDelegate SetpointRamEvent;
      protected virtual void OnSetpointRamEvent(MFPort.MeterEventArgs e)
      {
         if (SetpointRamEvent != null)
         {
            SetpointRamEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Seta" from Parse only.
      /// </summary>
      public event MeterDelegate SetpointAnalogEvent;
      protected virtual void OnSetpointAnalogEvent(MFPort.MeterEventArgs e)
      {
         if (SetpointAnalogEvent != null)
         {
            SetpointAnalogEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Fscl" from Parse only.
      /// </summary>
      public event MeterDelegate FullScaleEvent;
      protected virtual void OnFullScaleEvent(MFPort.MeterEventArgs e)
      {
         if (FullScaleEvent != null)
         {
            FullScaleEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Unti" reply; the wrapped form raises FactoryUnitIndexEvent.
      /// </summary>
      public event MeterDelegate UnitIndexEvent;
      protected virtual void OnUnitIndexEvent(MFPort.MeterEventArgs e)
      {
         if (UnitIndexEvent != null)
         {
            UnitIndexEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Sini" reply; the wrapped form raises FactorySetpointIndexEvent.
      /// </summary>
      public event MeterDelegate SetpointIndexEvent;
      protected virtual void OnSetpointIndexEvent(MFPort.MeterEventArgs e)
      {
         if (SetpointIndexEvent != null)
         {
            SetpointIndexEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Outi" reply; the wrapped form raises FactoryOutputIndexEvent.
      /// </summary>
      public event MeterDelegate OutputIndexEvent;
      protected virtual void OnOutputIndexEvent(MFPort.MeterEventArgs e)
      {
         if (OutputIndexEvent != null)
         {
            OutputIndexEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Vlvi" reply; the wrapped form raises FactoryValveIndexEvent.
      /// </summary>
      public event MeterDelegate ValveIndexEvent;
      protected virtual void OnValveIndexEvent(MFPort.MeterEventArgs e)
      {
         if (ValveIndexEvent != null)
         {
            ValveIndexEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Vlvf" from Parse only.
      /// </summary>
      public event MeterDelegate ValveFlashEvent;
      protected virtual void OnValveFlashEvent(MFPort.MeterEventArgs e)
      {
         if (ValveFlashEvent != null)
         {
            ValveFlashEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Vlvr" from Parse only.
      /// </summary>
      public event MeterDelegate ValveRamEvent;
      protected virtual void OnValveRamEvent(MFPort.MeterEventArgs e)
      {
         if (ValveRamEvent != null)
         {
            ValveRamEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Xwrd" reply; the wrapped form raises FactoryPassWordEvent.
      /// </summary>
      public event MeterDelegate PassWordEvent;
      protected virtual void OnPassWordEvent(MFPort.MeterEventArgs e)
      {
         if (PassWordEvent != null)
         {
            PassWordEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Gasi" reply; the wrapped form raises FactoryGasIndexEvent.
      /// </summary>
      public event MeterDelegate GasIndexEvent;
      protected virtual void OnGasIndexEvent(MFPort.MeterEventArgs e)
      {
         if (GasIndexEvent != null)
         {
            GasIndexEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Strm" reply; the wrapped form raises FactoryStreamEvent.
      /// </summary>
      public event MeterDelegate StreamEvent;
      protected virtual void OnStreamEvent(MFPort.MeterEventArgs e)
      {
         if (StreamEvent != null)
         {
            StreamEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Unts" reply; the wrapped form raises FactoryUnitsEvent.
      /// </summary>
      public event MeterDelegate UnitsEvent;
      protected virtual void OnUnitsEvent(MFPort.MeterEventArgs e)
      {
         if (UnitsEvent != null)
         {
            UnitsEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Gnam" from Parse only; it is a different event from GasNameEvent.
      /// </summary>
      public event MeterDelegate CrntGasNameEvent;
      protected virtual void OnCrntGasNameEvent(MFPort.MeterEventArgs e)
      {
         if (CrntGasNameEvent != null)
         {
            CrntGasNameEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Inpt" from Parse only.
      /// </summary>
      public event MeterDelegate SetpointSourceEvent;
      protected virtual void OnSetpointSourceEvent(MFPort.MeterEventArgs e)
      {
         if (SetpointSourceEvent != null)
         {
            SetpointSourceEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Vset" from Parse only.
      /// </summary>
      public event MeterDelegate ValveEvent;
      protected virtual void OnValveEvent(MFPort.MeterEventArgs e)
      {
         if (ValveEvent != null)
         {
            ValveEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Otpt" from Parse only.
      /// </summary>
      public event MeterDelegate OutputSourceEvent;
      protected virtual void OnOutputSourceEvent(MFPort.MeterEventArgs e)
      {
         if (OutputSourceEvent != null)
         {
            OutputSourceEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Vern" reply only; "?Ver" does not reach it.
      /// </summary>
      public event MeterDelegate VersionNumberEvent;
      protected virtual void OnVersionNumberEvent(MFPort.MeterEventArgs e)
      {
         if (VersionNumberEvent != null)
         {
            VersionNumberEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Srnm" reply only; "?Srn" does not reach it.
      /// </summary>
      public event MeterDelegate SerialNumberEvent;
      protected virtual void OnSerialNumberEvent(MFPort.MeterEventArgs e)
      {
         if (SerialNumberEvent != null)
         {
            SerialNumberEvent(this, e);
         }
      }

      /// <summary>
      /// The only typed event raised by two different headers that are not stacked labels: "Mfgn"
      /// and "MFGN" each have their own case calling it.
      /// </summary>
      public event MeterDelegate ManufactureNumberEvent;
      protected virtual void OnManufactureNumberEvent(MFPort.MeterEventArgs e)
      {
         if (ManufactureNumberEvent != null)
         {
            ManufactureNumberEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Date" only; "DATE" goes to WriteDateEvent.
      /// </summary>
      public event MeterDelegate DateEvent;
      protected virtual void OnDateEvent(MFPort.MeterEventArgs e)
      {
         if (DateEvent != null)
         {
            DateEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Type" only; "TYPE" goes to WriteTypeEvent.
      /// </summary>
      public event MeterDelegate TypeEvent;
      protected virtual void OnTypeEvent(MFPort.MeterEventArgs e)
      {
         if (TypeEvent != null)
         {
            TypeEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Psfl" from Parse; the wrapped form raises FactoryPassFailEvent.
      /// </summary>
      public event MeterDelegate PassFailEvent;
      protected virtual void OnPassFailEvent(MFPort.MeterEventArgs e)
      {
         if (PassFailEvent != null)
         {
            PassFailEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Span" from Parse only.
      /// </summary>
      public event MeterDelegate SpanEvent;
      protected virtual void OnSpanEvent(MFPort.MeterEventArgs e)
      {
         if (SpanEvent != null)
         {
            SpanEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Sync" from Parse only.
      /// </summary>
      public event MeterDelegate SyncEvent;
      protected virtual void OnSyncEvent(MFPort.MeterEventArgs e)
      {
         if (SyncEvent != null)
         {
            SyncEvent(this, e);
         }
      }
      /// <summary>
      /// Raised by "Sall" from Parse only.
      /// </summary>
      public event MeterDelegate SyncAllEvent;
      protected virtual void OnSyncAllEvent(MFPort.MeterEventArgs e)
      {
         if (SyncAllEvent != null)
         {
            SyncAllEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Syan" from Parse only.
      /// </summary>
      public event MeterDelegate SyncAnalogEvent;
      protected virtual void OnSyncAnalogEvent(MFPort.MeterEventArgs e)
      {
         if (SyncAnalogEvent != null)
         {
            SyncAnalogEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Sytn" from Parse only.
      /// </summary>
      public event MeterDelegate SyncTuneEvent;
      protected virtual void OnSyncTuneEvent(MFPort.MeterEventArgs e)
      {
         if (SyncTuneEvent != null)
         {
            SyncTuneEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Syca" from Parse only.
      /// </summary>
      public event MeterDelegate SyncCaliEvent;
      protected virtual void OnSyncCaliEvent(MFPort.MeterEventArgs e)
      {
         if (SyncCaliEvent != null)
         {
            SyncCaliEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Sytc" from Parse only.
      /// </summary>
      public event MeterDelegate SyncTCEvent;
      protected virtual void OnSyncTCEvent(MFPort.MeterEventArgs e)
      {
         if (SyncTCEvent != null)
         {
            SyncTCEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Rsfy" from Parse only.
      /// </summary>
      public event MeterDelegate ResetFactoryEvent;
      protected virtual void OnResetFactoryEvent(MFPort.MeterEventArgs e)
      {
         if (ResetFactoryEvent != null)
         {
            ResetFactoryEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a "Rstc" reply.
      /// </summary>
      public event MeterDelegate ResetTCEvent;
      /// <summary>
      /// "Rstc" has no case in ParseFactory, so only plain replies reach this.
      /// </summary>
      protected virtual void OnResetTCEvent(MFPort.MeterEventArgs e)
      {
         if (ResetTCEvent != null)
         {
            ResetTCEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Rcal" from Parse only.
      /// </summary>
      public event MeterDelegate ResetCaliEvent;
      protected virtual void OnResetCaliEvent(MFPort.MeterEventArgs e)
      {
         if (ResetCaliEvent != null)
         {
            ResetCaliEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Rtun" from Parse only.
      /// </summary>
      public event MeterDelegate ResetTuneEvent;
      protected virtual void OnResetTuneEvent(MFPort.MeterEventArgs e)
      {
         if (ResetTuneEvent != null)
         {
            ResetTuneEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Rana" from Parse only.
      /// </summary>
      public event MeterDelegate ResetAnalogEvent;
      protected virtual void OnResetAnalogEvent(MFPort.MeterEventArgs e)
      {
         if (ResetAnalogEvent != null)
         {
            ResetAnalogEvent(this, e);
         }
      }

      /// <summary>
      /// Shared by "Rezr" and "Zero"; e.Header tells which one arrived.
      /// </summary>
      public event MeterDelegate ResetZeroEvent;
      protected virtual void OnResetZeroEvent(MFPort.MeterEventArgs e)
      {
         if (ResetZeroEvent != null)
         {
            ResetZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Test" from Parse only.
      /// </summary>
      public event MeterDelegate TestEvent;
      protected virtual void OnTestEvent(MFPort.MeterEventArgs e)
      {
         if (TestEvent != null)
         {
            TestEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Mark" from Parse only.
      /// </summary>
      public event MeterDelegate MarkEvent;
      protected virtual void OnMarkEvent(MFPort.MeterEventArgs e)
      {
         if (MarkEvent != null)
         {
            MarkEvent(this, e);
         }
      }

      /// <summary>
      /// Raised for any header that neither Parse nor ParseFactory recognises. e.Header holds the
      /// unmatched text.
      /// </summary>
      public event MeterDelegate ErrorEvent;
      /// <summary>
      /// The two sources pass different argument objects: Parse passes the received one, and
      /// ParseFactory passes the one it built from the inner header.
      /// </summary>
      protected virtual void OnErrorEvent(MFPort.MeterEventArgs e)
      {
         if (ErrorEvent != null)
         {
            ErrorEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Fl[]" from Parse only.
      /// </summary>
      public event MeterDelegate FlowArrayEvent;
      protected virtual void OnFlowArrayEvent(MFPort.MeterEventArgs e)
      {
         if (FlowArrayEvent != null)
         {
            FlowArrayEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Df[]" from Parse only.
      /// </summary>
      public event MeterDelegate DiffArrayEvent;
      protected virtual void OnDiffArrayEvent(MFPort.MeterEventArgs e)
      {
         if (DiffArrayEvent != null)
         {
            DiffArrayEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Gp[]" from Parse only; it is separate from GasParamsEvent, which belongs to
      /// "Gasp".
      /// </summary>
      public event MeterDelegate GasParamsArrayEvent;
      protected virtual void OnGasParamsArrayEvent(MFPort.MeterEventArgs e)
      {
         if (GasParamsArrayEvent != null)
         {
            GasParamsArrayEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Apkf" from Parse only.
      /// </summary>
      public event MeterDelegate ApplyKFactorEvent;
      protected virtual void OnApplyKFactorEvent(MFPort.MeterEventArgs e)
      {
         if (ApplyKFactorEvent != null)
         {
            ApplyKFactorEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Gasn" reply; the wrapped form raises FactoryGasNameEvent.
      /// </summary>
      public event MeterDelegate GasNameEvent;
      protected virtual void OnGasNameEvent(MFPort.MeterEventArgs e)
      {
         if (GasNameEvent != null)
         {
            GasNameEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Gask" reply; the wrapped form raises FactoryGasKFactorEvent.
      /// </summary>
      public event MeterDelegate GasKFactorEvent;
      protected virtual void OnGasKFactorEvent(MFPort.MeterEventArgs e)
      {
         if (GasKFactorEvent != null)
         {
            GasKFactorEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Gasd" reply; the wrapped form raises FactoryGasDensityEvent.
      /// </summary>
      public event MeterDelegate GasDensityEvent;
      protected virtual void OnGasDensityEvent(MFPort.MeterEventArgs e)
      {
         if (GasDensityEvent != null)
         {
            GasDensityEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Gasz" reply; the wrapped form raises FactoryGasZeroEvent.
      /// </summary>
      public event MeterDelegate GasZeroEvent;
      protected virtual void OnGasZeroEvent(MFPort.MeterEventArgs e)
      {
         if (GasZeroEvent != null)
         {
            GasZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Gass" reply; the wrapped form raises FactoryGasSpanEvent.
      /// </summary>
      public event MeterDelegate GasSpanEvent;
      protected virtual void OnGasSpanEvent(MFPort.MeterEventArgs e)
      {
         if (GasSpanEvent != null)
         {
            GasSpanEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Gasf" reply; the wrapped form raises FactoryGasFullScaleEvent.
      /// </summary>
      public event MeterDelegate GasFullScaleEvent;
      protected virtual void OnGasFullScaleEvent(MFPort.MeterEventArgs e)
      {
         if (GasFullScaleEvent != null)
         {
            GasFullScaleEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Gpnt" reply; the wrapped form raises FactoryGasPointsEvent.
      /// </summary>
      public event MeterDelegate GasPointsEvent;
      protected virtual void OnGasPointsEvent(MFPort.MeterEventArgs e)
      {
         if (GasPointsEvent != null)
         {
            GasPointsEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Gasx" from Parse only.
      /// </summary>
      public event MeterDelegate GasInfoEvent;
      protected virtual void OnGasInfoEvent(MFPort.MeterEventArgs e)
      {
         if (GasInfoEvent != null)
         {
            GasInfoEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Gasp" from Parse only.
      /// </summary>
      public event MeterDelegate GasParamsEvent;
      protected virtual void OnGasParamsEvent(MFPort.MeterEventArgs e)
      {
         if (GasParamsEvent != null)
         {
            GasParamsEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Cflw" reply; the wrapped form raises FactoryCaliFlowDataEvent.
      /// </summary>
      public event MeterDelegate CaliFlowDataEvent;
      protected virtual void OnCaliFlowDataEvent(MFPort.MeterEventArgs e)
      {
         if (CaliFlowDataEvent != null)
         {
            CaliFlowDataEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Cdff" reply; the wrapped form raises FactoryCaliDiffDataEvent.
      /// </summary>
      public event MeterDelegate CaliDiffDataEvent;
      protected virtual void OnCaliDiffDataEvent(MFPort.MeterEventArgs e)
      {
         if (CaliDiffDataEvent != null)
         {
            CaliDiffDataEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Tcmm" reply; the wrapped form raises FactoryTCMinMaxEvent.
      /// </summary>
      public event MeterDelegate TCMinMaxEvent;
      protected virtual void OnTCMinMaxEvent(MFPort.MeterEventArgs e)
      {
         if (TCMinMaxEvent != null)
         {
            TCMinMaxEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Tctm" reply; the upper-case "TEMP" write header has no case and never
      /// reaches it.
      /// </summary>
      public event MeterDelegate TCTemperatureEvent;
      protected virtual void OnTCTemperatureEvent(MFPort.MeterEventArgs e)
      {
         if (TCTemperatureEvent != null)
         {
            TCTemperatureEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Tcdd" reply; "TDIF" never reaches it.
      /// </summary>
      public event MeterDelegate TCDiffDeltaEvent;
      protected virtual void OnTCDiffDeltaEvent(MFPort.MeterEventArgs e)
      {
         if (TCDiffDeltaEvent != null)
         {
            TCDiffDeltaEvent(this, e);
         }
      }
      
      /// <summary>
      /// Raised by a plain "Tcsm" reply; "TSPM" never reaches it.
      /// </summary>
      public event MeterDelegate TCSpanModifierEvent;
      protected virtual void OnTCSpanModifierEvent(MFPort.MeterEventArgs e)
      {
         if (TCSpanModifierEvent != null)
         {
            TCSpanModifierEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Tctb" reply; "TTOT" never reaches it.
      /// </summary>
      public event MeterDelegate TCTotalBVEvent;
      protected virtual void OnTCTotalBVEvent(MFPort.MeterEventArgs e)
      {
         if (TCTotalBVEvent != null)
         {
            TCTotalBVEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Ppid" reply; the wrapped form raises FactoryP_ControlEvent.
      /// </summary>
      public event MeterDelegate P_ControlEvent;
      protected virtual void OnP_ControlEvent(MFPort.MeterEventArgs e)
      {
         if (P_ControlEvent != null)
         {
            P_ControlEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Ipid" reply; the wrapped form raises FactoryI_ControlEvent.
      /// </summary>
      public event MeterDelegate I_ControlEvent;
      protected virtual void OnI_ControlEvent(MFPort.MeterEventArgs e)
      {
         if (I_ControlEvent != null)
         {
            I_ControlEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Pdft" reply; the wrapped form raises FactoryPredictorEvent.
      /// </summary>
      public event MeterDelegate PredictorEvent;
      protected virtual void OnPredictorEvent(MFPort.MeterEventArgs e)
      {
         if (PredictorEvent != null)
         {
            PredictorEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Perc" reply; the wrapped form raises FactoryPercentCutOffEvent.
      /// </summary>
      public event MeterDelegate PercentCutOffEvent;
      protected virtual void OnPercentCutOffEvent(MFPort.MeterEventArgs e)
      {
         if (PercentCutOffEvent != null)
         {
            PercentCutOffEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Boxc" reply; the wrapped form raises FactoryBoxCarEvent.
      /// </summary>
      public event MeterDelegate BoxCarEvent;
      protected virtual void OnBoxCarEvent(MFPort.MeterEventArgs e)
      {
         if (BoxCarEvent != null)
         {
            BoxCarEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Pwmn" reply; the wrapped form raises FactoryMinPWM_Event.
      /// </summary>
      public event MeterDelegate MinPWM_Event;
      protected virtual void OnMinPWM_Event(MFPort.MeterEventArgs e)
      {
         if (MinPWM_Event != null)
         {
            MinPWM_Event(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Pwmx" reply; the wrapped form raises FactoryMaxPWM_Event.
      /// </summary>
      public event MeterDelegate MaxPWM_Event;
      protected virtual void OnMaxPWM_Event(MFPort.MeterEventArgs e)
      {
         if (MaxPWM_Event != null)
         {
            MaxPWM_Event(this, e);
         }
      }

      /// <summary>
      /// Raised by "Aotz" from Parse only.
      /// </summary>
      public event MeterDelegate AnaOutZeroEvent;
      protected virtual void OnAnaOutZeroEvent(MFPort.MeterEventArgs e)
      {
         if (AnaOutZeroEvent != null)
         {
            AnaOutZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Aots" from Parse only.
      /// </summary>
      public event MeterDelegate AnaOutSpanEvent;
      protected virtual void OnAnaOutSpanEvent(MFPort.MeterEventArgs e)
      {
         if (AnaOutSpanEvent != null)
         {
            AnaOutSpanEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Ainz" from Parse only.
      /// </summary>
      public event MeterDelegate AnaInZeroEvent;
      protected virtual void OnAnaInZeroEvent(MFPort.MeterEventArgs e)
      {
         if (AnaInZeroEvent != null)
         {
            AnaInZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Ains" from Parse only.
      /// </summary>
      public event MeterDelegate AnaInSpanEvent;
      protected virtual void OnAnaInSpanEvent(MFPort.MeterEventArgs e)
      {
         if (AnaInSpanEvent != null)
         {
            AnaInSpanEvent(this, e);
         }
      }


      /// <summary>
      /// Raised by a plain "Zo5_" reply; the underscore is part of the header that must match.
      /// </summary>
      public event MeterDelegate Out5ZeroEvent;
      protected virtual void OnOut5ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (Out5ZeroEvent != null)
         {
            Out5ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Zo1_" reply.
      /// </summary>
      public event MeterDelegate Out1ZeroEvent;
      protected virtual void OnOut1ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (Out1ZeroEvent != null)
         {
            Out1ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Zo10" reply.
      /// </summary>
      public event MeterDelegate Out10ZeroEvent;
      protected virtual void OnOut10ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (Out10ZeroEvent != null)
         {
            Out10ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Zo20" reply.
      /// </summary>
      public event MeterDelegate Out20ZeroEvent;
      protected virtual void OnOut20ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (Out20ZeroEvent != null)
         {
            Out20ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Zo4_" reply.
      /// </summary>
      public event MeterDelegate Out4ZeroEvent;
      protected virtual void OnOut4ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (Out4ZeroEvent != null)
         {
            Out4ZeroEvent(this, e);
         }
      }


      /// <summary>
      /// Raised by a plain "So5_" reply; no span event exists for 1 or 4.
      /// </summary>
      public event MeterDelegate Out5SpanEvent;
      protected virtual void OnOut5SpanEvent(MFPort.MeterEventArgs e)
      {
         if (Out5SpanEvent != null)
         {
            Out5SpanEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "So10" reply.
      /// </summary>
      public event MeterDelegate Out10SpanEvent;
      protected virtual void OnOut10SpanEvent(MFPort.MeterEventArgs e)
      {
         if (Out10SpanEvent != null)
         {
            Out10SpanEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "So20" reply.
      /// </summary>
      public event MeterDelegate Out20SpanEvent;
      protected virtual void OnOut20SpanEvent(MFPort.MeterEventArgs e)
      {
         if (Out20SpanEvent != null)
         {
            Out20SpanEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Zi5_" reply.
      /// </summary>
      public event MeterDelegate In5ZeroEvent;
      protected virtual void OnIn5ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (In5ZeroEvent != null)
         {
            In5ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Zi1_" reply.
      /// </summary>
      public event MeterDelegate In1ZeroEvent;
      protected virtual void OnIn1ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (In1ZeroEvent != null)
         {
            In1ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Zi10" reply.
      /// </summary>
      public event MeterDelegate In10ZeroEvent;
      protected virtual void OnIn10ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (In10ZeroEvent != null)
         {
            In10ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Zi20" reply.
      /// </summary>
      public event MeterDelegate In20ZeroEvent;
      protected virtual void OnIn20ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (In20ZeroEvent != null)
         {
            In20ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Zi4_" reply.
      /// </summary>
      public event MeterDelegate In4ZeroEvent;
      protected virtual void OnIn4ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (In4ZeroEvent != null)
         {
            In4ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Si5_" reply.
      /// </summary>
      public event MeterDelegate In5SpanEvent;
      protected virtual void OnIn5SpanEvent(MFPort.MeterEventArgs e)
      {
         if (In5SpanEvent != null)
         {
            In5SpanEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Si10" reply.
      /// </summary>
      public event MeterDelegate In10SpanEvent;
      protected virtual void OnIn10SpanEvent(MFPort.MeterEventArgs e)
      {
         if (In10SpanEvent != null)
         {
            In10SpanEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "Si20" reply.
      /// </summary>
      public event MeterDelegate In20SpanEvent;
      protected virtual void OnIn20SpanEvent(MFPort.MeterEventArgs e)
      {
         if (In20SpanEvent != null)
         {
            In20SpanEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "M5z_" reply.
      /// </summary>
      public event MeterDelegate Measured5ZeroEvent;
      protected virtual void OnMeasured5ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (Measured5ZeroEvent != null)
         {
            Measured5ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "M1z_" reply.
      /// </summary>
      public event MeterDelegate Measured1ZeroEvent;
      protected virtual void OnMeasured1ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (Measured1ZeroEvent != null)
         {
            Measured1ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "M10z" reply.
      /// </summary>
      public event MeterDelegate Measured10ZeroEvent;
      protected virtual void OnMeasured10ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (Measured10ZeroEvent != null)
         {
            Measured10ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "M20z" reply.
      /// </summary>
      public event MeterDelegate Measured20ZeroEvent;
      protected virtual void OnMeasured20ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (Measured20ZeroEvent != null)
         {
            Measured20ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "M4z_" reply.
      /// </summary>
      public event MeterDelegate Measured4ZeroEvent;
      protected virtual void OnMeasured4ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (Measured4ZeroEvent != null)
         {
            Measured4ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "M5s_" reply.
      /// </summary>
      public event MeterDelegate Measured5SpanEvent;
      protected virtual void OnMeasured5SpanEvent(MFPort.MeterEventArgs e)
      {
         if (Measured5SpanEvent != null)
         {
            Measured5SpanEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "M10s" reply.
      /// </summary>
      public event MeterDelegate Measured10SpanEvent;
      protected virtual void OnMeasured10SpanEvent(MFPort.MeterEventArgs e)
      {
         if (Measured10SpanEvent != null)
         {
            Measured10SpanEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by a plain "M20s" reply.
      /// </summary>
      public event MeterDelegate Measured20SpanEvent;
      protected virtual void OnMeasured20SpanEvent(MFPort.MeterEventArgs e)
      {
         if (Measured20SpanEvent != null)
         {
            Measured20SpanEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "IDSN" only; the mixed-case "Srnm" raises SerialNumberEvent instead.
      /// </summary>
      public event MeterDelegate WriteSerialEvent;
      protected virtual void OnWriteSerialEvent(MFPort.MeterEventArgs e)
      {
         if (WriteSerialEvent != null)
         {
            WriteSerialEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "DATE" from Parse only.
      /// </summary>
      public event MeterDelegate WriteDateEvent;
      protected virtual void OnWriteDateEvent(MFPort.MeterEventArgs e)
      {
         if (WriteDateEvent != null)
         {
            WriteDateEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "TYPE" from Parse only.
      /// </summary>
      public event MeterDelegate WriteTypeEvent;
      protected virtual void OnWriteTypeEvent(MFPort.MeterEventArgs e)
      {
         if (WriteTypeEvent != null)
         {
            WriteTypeEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "FCTY" from Parse only; it is unrelated to the "Fctr" wrapper, which never
      /// raises a typed event of its own.
      /// </summary>
      public event MeterDelegate WriteFactoryEvent;
      protected virtual void OnWriteFactoryEvent(MFPort.MeterEventArgs e)
      {
         if (WriteFactoryEvent != null)
         {
            WriteFactoryEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "WRFL" from Parse only.
      /// </summary>
      public event MeterDelegate WriteFlashEvent;
      protected virtual void OnWriteFlashEvent(MFPort.MeterEventArgs e)
      {
         if (WriteFlashEvent != null)
         {
            WriteFlashEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "ERFL" from Parse only.
      /// </summary>
      public event MeterDelegate EraseFlashEvent;
      protected virtual void OnEraseFlashEvent(MFPort.MeterEventArgs e)
      {
         if (EraseFlashEvent != null)
         {
            EraseFlashEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "RDFL" from Parse only.
      /// </summary>
      public event MeterDelegate ReadFlashEvent;
      protected virtual void OnReadFlashEvent(MFPort.MeterEventArgs e)
      {
         if (ReadFlashEvent != null)
         {
            ReadFlashEvent(this, e);
         }
      }

      /// <summary>
      /// The Factory events below receive the unpacked arguments: inner header, the data after it,
      /// and the outer address and LRC.
      /// </summary>
      public event MeterDelegate FactorySetpointEvent;
      /// <summary>
      /// Raised only when an "Fctr" reply carries inner header "Sinv"; a plain "Sinv" goes to
      /// SetpointEvent.
      /// </summary>
      protected virtual void OnFactorySetpointEvent(MFPort.MeterEventArgs e)
      {
         if (FactorySetpointEvent != null)
         {
            FactorySetpointEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Unti". For outer data "Unti03", a handler gets Header "Unti" and Data "03".
      /// </summary>
      public event MeterDelegate FactoryUnitIndexEvent;
      protected virtual void OnFactoryUnitIndexEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryUnitIndexEvent != null)
         {
            FactoryUnitIndexEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Sini".
      /// </summary>
      public event MeterDelegate FactorySetpointIndexEvent;
      protected virtual void OnFactorySetpointIndexEvent(MFPort.MeterEventArgs e)
      {
         if (FactorySetpointIndexEvent != null)
         {
            FactorySetpointIndexEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Outi".
      /// </summary>
      public event MeterDelegate FactoryOutputIndexEvent;
      protected virtual void OnFactoryOutputIndexEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryOutputIndexEvent != null)
         {
            FactoryOutputIndexEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Vlvi"; an inner "Vlvf" or "Vlvr" goes to ErrorEvent.
      /// </summary>
      public event MeterDelegate FactoryValveIndexEvent;
      protected virtual void OnFactoryValveIndexEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryValveIndexEvent != null)
         {
            FactoryValveIndexEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Xwrd".
      /// </summary>
      public event MeterDelegate FactoryPassWordEvent;
      protected virtual void OnFactoryPassWordEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryPassWordEvent != null)
         {
            FactoryPassWordEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Gasi".
      /// </summary>
      public event MeterDelegate FactoryGasIndexEvent;
      protected virtual void OnFactoryGasIndexEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryGasIndexEvent != null)
         {
            FactoryGasIndexEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Strm".
      /// </summary>
      public event MeterDelegate FactoryStreamEvent;
      protected virtual void OnFactoryStreamEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryStreamEvent != null)
         {
            FactoryStreamEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Unts".
      /// </summary>
      public event MeterDelegate FactoryUnitsEvent;
      protected virtual void OnFactoryUnitsEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryUnitsEvent != null)
         {
            FactoryUnitsEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Vern".
      /// </summary>
      public event MeterDelegate FactoryVersionNumberEvent;
      protected virtual void OnFactoryVersionNumberEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryVersionNumberEvent != null)
         {
            FactoryVersionNumberEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Srnm".
      /// </summary>
      public event MeterDelegate FactorySerialNumberEvent;
      protected virtual void OnFactorySerialNumberEvent(MFPort.MeterEventArgs e)
      {
         if (FactorySerialNumberEvent != null)
         {
            FactorySerialNumberEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Mfgn" only; unlike Parse, ParseFactory has no "MFGN" case.
      /// </summary>
      public event MeterDelegate FactoryManufactureNumberEvent;
      protected virtual void OnFactoryManufactureNumberEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryManufactureNumberEvent != null)
         {
            FactoryManufactureNumberEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Date".
      /// </summary>
      public event MeterDelegate FactoryDateEvent;
      protected virtual void OnFactoryDateEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryDateEvent != null)
         {
            FactoryDateEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Type".
      /// </summary>
      public event MeterDelegate FactoryTypeEvent;
      protected virtual void OnFactoryTypeEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryTypeEvent != null)
         {
            FactoryTypeEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Psfl".
      /// </summary>
      public event MeterDelegate FactoryPassFailEvent;
      protected virtual void OnFactoryPassFailEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryPassFailEvent != null)
         {
            FactoryPassFailEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Gasn".
      /// </summary>
      public event MeterDelegate FactoryGasNameEvent;
      protected virtual void OnFactoryGasNameEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryGasNameEvent != null)
         {
            FactoryGasNameEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Gask".
      /// </summary>
      public event MeterDelegate FactoryGasKFactorEvent;
      protected virtual void OnFactoryGasKFactorEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryGasKFactorEvent != null)
         {
            FactoryGasKFactorEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Gasd".
      /// </summary>
      public event MeterDelegate FactoryGasDensityEvent;
      protected virtual void OnFactoryGasDensityEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryGasDensityEvent != null)
         {
            FactoryGasDensityEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Gasz".
      /// </summary>
      public event MeterDelegate FactoryGasZeroEvent;
      protected virtual void OnFactoryGasZeroEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryGasZeroEvent != null)
         {
            FactoryGasZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Gass".
      /// </summary>
      public event MeterDelegate FactoryGasSpanEvent;
      protected virtual void OnFactoryGasSpanEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryGasSpanEvent != null)
         {
            FactoryGasSpanEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Gasf".
      /// </summary>
      public event MeterDelegate FactoryGasFullScaleEvent;
      protected virtual void OnFactoryGasFullScaleEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryGasFullScaleEvent != null)
         {
            FactoryGasFullScaleEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Gpnt".
      /// </summary>
      public event MeterDelegate FactoryGasPointsEvent;
      protected virtual void OnFactoryGasPointsEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryGasPointsEvent != null)
         {
            FactoryGasPointsEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Cflw".
      /// </summary>
      public event MeterDelegate FactoryCaliFlowDataEvent;
      protected virtual void OnFactoryCaliFlowDataEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryCaliFlowDataEvent != null)
         {
            FactoryCaliFlowDataEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Cdff".
      /// </summary>
      public event MeterDelegate FactoryCaliDiffDataEvent;
      protected virtual void OnFactoryCaliDiffDataEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryCaliDiffDataEvent != null)
         {
            FactoryCaliDiffDataEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Tcmm".
      /// </summary>
      public event MeterDelegate FactoryTCMinMaxEvent;
      protected virtual void OnFactoryTCMinMaxEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryTCMinMaxEvent != null)
         {
            FactoryTCMinMaxEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Tctm".
      /// </summary>
      public event MeterDelegate FactoryTCTemperatureEvent;
      protected virtual void OnFactoryTCTemperatureEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryTCTemperatureEvent != null)
         {
            FactoryTCTemperatureEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Tcdd".
      /// </summary>
      public event MeterDelegate FactoryTCDiffDeltaEvent;
      protected virtual void OnFactoryTCDiffDeltaEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryTCDiffDeltaEvent != null)
         {
            FactoryTCDiffDeltaEvent(this, e);
         }
      }
      
      /// <summary>
      /// Inner header "Tcsm".
      /// </summary>
      public event MeterDelegate FactoryTCSpanModifierEvent;
      protected virtual void OnFactoryTCSpanModifierEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryTCSpanModifierEvent != null)
         {
            FactoryTCSpanModifierEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Tctb".
      /// </summary>
      public event MeterDelegate FactoryTCTotalBVEvent;
      protected virtual void OnFactoryTCTotalBVEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryTCTotalBVEvent != null)
         {
            FactoryTCTotalBVEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Ppid".
      /// </summary>
      public event MeterDelegate FactoryP_ControlEvent;
      protected virtual void OnFactoryP_ControlEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryP_ControlEvent != null)
         {
            FactoryP_ControlEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Ipid".
      /// </summary>
      public event MeterDelegate FactoryI_ControlEvent;
      protected virtual void OnFactoryI_ControlEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryI_ControlEvent != null)
         {
            FactoryI_ControlEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Pdft".
      /// </summary>
      public event MeterDelegate FactoryPredictorEvent;
      protected virtual void OnFactoryPredictorEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryPredictorEvent != null)
         {
            FactoryPredictorEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Perc".
      /// </summary>
      public event MeterDelegate FactoryPercentCutOffEvent;
      protected virtual void OnFactoryPercentCutOffEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryPercentCutOffEvent != null)
         {
            FactoryPercentCutOffEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Boxc".
      /// </summary>
      public event MeterDelegate FactoryBoxCarEvent;
      protected virtual void OnFactoryBoxCarEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryBoxCarEvent != null)
         {
            FactoryBoxCarEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Pwmn".
      /// </summary>
      public event MeterDelegate FactoryMinPWM_Event;
      protected virtual void OnFactoryMinPWM_Event(MFPort.MeterEventArgs e)
      {
         if (FactoryMinPWM_Event != null)
         {
            FactoryMinPWM_Event(this, e);
         }
      }

      /// <summary>
      /// Inner header "Pwmx".
      /// </summary>
      public event MeterDelegate FactoryMaxPWM_Event;
      protected virtual void OnFactoryMaxPWM_Event(MFPort.MeterEventArgs e)
      {
         if (FactoryMaxPWM_Event != null)
         {
            FactoryMaxPWM_Event(this, e);
         }
      }

      /// <summary>
      /// Inner header "Zo5_"; the Data handlers get starts right after the underscore.
      /// </summary>
      public event MeterDelegate FactoryOut5ZeroEvent;
      protected virtual void OnFactoryOut5ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryOut5ZeroEvent != null)
         {
            FactoryOut5ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Zo1_".
      /// </summary>
      public event MeterDelegate FactoryOut1ZeroEvent;
      protected virtual void OnFactoryOut1ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryOut1ZeroEvent != null)
         {
            FactoryOut1ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Zo10".
      /// </summary>
      public event MeterDelegate FactoryOut10ZeroEvent;
      protected virtual void OnFactoryOut10ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryOut10ZeroEvent != null)
         {
            FactoryOut10ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Zo20".
      /// </summary>
      public event MeterDelegate FactoryOut20ZeroEvent;
      protected virtual void OnFactoryOut20ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryOut20ZeroEvent != null)
         {
            FactoryOut20ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Zo4_".
      /// </summary>
      public event MeterDelegate FactoryOut4ZeroEvent;
      protected virtual void OnFactoryOut4ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryOut4ZeroEvent != null)
         {
            FactoryOut4ZeroEvent(this, e);
         }
      }


      /// <summary>
      /// Inner header "So5_".
      /// </summary>
      public event MeterDelegate FactoryOut5SpanEvent;
      protected virtual void OnFactoryOut5SpanEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryOut5SpanEvent != null)
         {
            FactoryOut5SpanEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "So10".
      /// </summary>
      public event MeterDelegate FactoryOut10SpanEvent;
      protected virtual void OnFactoryOut10SpanEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryOut10SpanEvent != null)
         {
            FactoryOut10SpanEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "So20".
      /// </summary>
      public event MeterDelegate FactoryOut20SpanEvent;
      protected virtual void OnFactoryOut20SpanEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryOut20SpanEvent != null)
         {
            FactoryOut20SpanEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Zi5_".
      /// </summary>
      public event MeterDelegate FactoryIn5ZeroEvent;
      protected virtual void OnFactoryIn5ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryIn5ZeroEvent != null)
         {
            FactoryIn5ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Zi1_".
      /// </summary>
      public event MeterDelegate FactoryIn1ZeroEvent;
      protected virtual void OnFactoryIn1ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryIn1ZeroEvent != null)
         {
            FactoryIn1ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Zi10".
      /// </summary>
      public event MeterDelegate FactoryIn10ZeroEvent;
      protected virtual void OnFactoryIn10ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryIn10ZeroEvent != null)
         {
            FactoryIn10ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Zi20".
      /// </summary>
      public event MeterDelegate FactoryIn20ZeroEvent;
      protected virtual void OnFactoryIn20ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryIn20ZeroEvent != null)
         {
            FactoryIn20ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Zi4_".
      /// </summary>
      public event MeterDelegate FactoryIn4ZeroEvent;
      protected virtual void OnFactoryIn4ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryIn4ZeroEvent != null)
         {
            FactoryIn4ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Si5_".
      /// </summary>
      public event MeterDelegate FactoryIn5SpanEvent;
      protected virtual void OnFactoryIn5SpanEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryIn5SpanEvent != null)
         {
            FactoryIn5SpanEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Si10".
      /// </summary>
      public event MeterDelegate FactoryIn10SpanEvent;
      protected virtual void OnFactoryIn10SpanEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryIn10SpanEvent != null)
         {
            FactoryIn10SpanEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "Si20".
      /// </summary>
      public event MeterDelegate FactoryIn20SpanEvent;
      protected virtual void OnFactoryIn20SpanEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryIn20SpanEvent != null)
         {
            FactoryIn20SpanEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "M5z_".
      /// </summary>
      public event MeterDelegate FactoryMeasured5ZeroEvent;
      protected virtual void OnFactoryMeasured5ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryMeasured5ZeroEvent != null)
         {
            FactoryMeasured5ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "M1z_".
      /// </summary>
      public event MeterDelegate FactoryMeasured1ZeroEvent;
      protected virtual void OnFactoryMeasured1ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryMeasured1ZeroEvent != null)
         {
            FactoryMeasured1ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "M10z".
      /// </summary>
      public event MeterDelegate FactoryMeasured10ZeroEvent;
      protected virtual void OnFactoryMeasured10ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryMeasured10ZeroEvent != null)
         {
            FactoryMeasured10ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "M20z".
      /// </summary>
      public event MeterDelegate FactoryMeasured20ZeroEvent;
      protected virtual void OnFactoryMeasured20ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryMeasured20ZeroEvent != null)
         {
            FactoryMeasured20ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "M4z_".
      /// </summary>
      public event MeterDelegate FactoryMeasured4ZeroEvent;
      protected virtual void OnFactoryMeasured4ZeroEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryMeasured4ZeroEvent != null)
         {
            FactoryMeasured4ZeroEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "M5s_".
      /// </summary>
      public event MeterDelegate FactoryMeasured5SpanEvent;
      protected virtual void OnFactoryMeasured5SpanEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryMeasured5SpanEvent != null)
         {
            FactoryMeasured5SpanEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "M10s".
      /// </summary>
      public event MeterDelegate FactoryMeasured10SpanEvent;
      protected virtual void OnFactoryMeasured10SpanEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryMeasured10SpanEvent != null)
         {
            FactoryMeasured10SpanEvent(this, e);
         }
      }

      /// <summary>
      /// Inner header "M20s"; for this and every Factory event, MessageEvent afterwards still shows
      /// Header "Fctr".
      /// </summary>
      public event MeterDelegate FactoryMeasured20SpanEvent;
      protected virtual void OnFactoryMeasured20SpanEvent(MFPort.MeterEventArgs e)
      {
         if (FactoryMeasured20SpanEvent != null)
         {
            FactoryMeasured20SpanEvent(this, e);
         }
      }

      /// <summary>
      /// Raised by "Grph" from Parse only.
      /// </summary>
      public event MeterDelegate GraphEvent;
      protected virtual void OnGraphEvent(MFPort.MeterEventArgs e)
      {
         if (GraphEvent != null)
         {
            GraphEvent(this, e);
         }
      }

      /// <summary>
      /// This and the communication-setting events that follow are raised from both Parse and
      /// ParseFactory.
      /// </summary>
      public event MeterDelegate ModbusFlagEvent;
      /// <summary>
      /// Raised for "Mbfg", whether plain or wrapped; a wrapped reply arrives with the unpacked
      /// arguments.
      /// </summary>
      protected virtual void OnModbusFlagEvent(MFPort.MeterEventArgs e)
      {
         if (ModbusFlagEvent != null)
         {
            ModbusFlagEvent(this, e);
         }
      }

      /// <summary>
      /// Raised for "Addr", plain or wrapped.
      /// </summary>
      public event MeterDelegate DeviceAddressEvent;
      protected virtual void OnDeviceAddressEvent(MFPort.MeterEventArgs e)
      {
         if (DeviceAddressEvent != null)
         {
            DeviceAddressEvent(this, e);
         }
      }

      /// <summary>
      /// Raised for "Baud", plain or wrapped; Meter does not change its own BaudRate when this
      /// arrives.
      /// </summary>
      public event MeterDelegate BaudRateEvent;
      protected virtual void OnBaudRateEvent(MFPort.MeterEventArgs e)
      {
         if (BaudRateEvent != null)
         {
            BaudRateEvent(this, e);
         }
      }

      /// <summary>
      /// Raised for "Prty", plain or wrapped; Meter's Parity property is not updated from it.
      /// </summary>
      public event MeterDelegate ParityEvent;
      protected virtual void OnParityEvent(MFPort.MeterEventArgs e)
      {
         if (ParityEvent != null)
         {
            ParityEvent(this, e);
         }
      }

      /// <summary>
      /// Raised for "Ctim", plain or wrapped.
      /// </summary>
      public event MeterDelegate CharGapTimeEvent;
      protected virtual void OnCharGapTimeEvent(MFPort.MeterEventArgs e)
      {
         if (CharGapTimeEvent != null)
         {
            CharGapTimeEvent(this, e);
         }
      }

      /// <summary>
      /// Raised for "Mtim", plain or wrapped.
      /// </summary>
      public event MeterDelegate MessageGapTimeEvent;
      protected virtual void OnMessageGapTimeEvent(MFPort.MeterEventArgs e)
      {
         if (MessageGapTimeEvent != null)
         {
            MessageGapTimeEvent(this, e);
         }
      }

      /// <summary>
      /// Raised for "Xtim", plain or wrapped.
      /// </summary>
      public event MeterDelegate XmitDlyTimeEvent;
      protected virtual void OnXmitDlyTimeEvent(MFPort.MeterEventArgs e)
      {
         if (XmitDlyTimeEvent != null)
         {
            XmitDlyTimeEvent(this, e);
         }
      }

      /// <summary>
      /// Raised for "Otim", plain or wrapped; it reports a reply, not a missed one, since Meter
      /// itself never times out waiting.
      /// </summary>
      public event MeterDelegate MessageTimeOutEvent;
      protected virtual void OnMessageTimeOutEvent(MFPort.MeterEventArgs e)
      {
         if (MessageTimeOutEvent != null)
         {
            MessageTimeOutEvent(this, e);
         }
      }

      #endregion
   }
   #endregion // Meter Class

}
