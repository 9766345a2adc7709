using System;
using System.IO.Ports;
using System.Threading;

namespace FentaVia.MFPort
{
   /// <summary>
   /// Serial port protocol management for a mass flow meter. Frames each command as
   /// ':' address body LRC CR LF, reads the replies on a thread of its own and raises
   /// MessageReceivedEvent for each reply whose LRC matches.
   /// </summary>
   public class MFPort : IDisposable
   {
      /// <summary>
      /// One reply split into its parts.
      /// </summary>
      public class MeterEventArgs : EventArgs
      {
         private string address;
         private string header;
         private string data;
         private string lrc;

         public MeterEventArgs(string address, string header, string data, string lrc)
         {
            this.address = address;
            this.header = header;
            this.data = data;
            this.lrc = lrc;
         }

         public string Address { get { return this.address; } }
         public string Header { get { return this.header; } }
         public string Data { get { return this.data; } }
         public string LRC { get { return this.lrc; } }
      }

      public delegate void MessageReceivedHandler(object sender, MeterEventArgs e);

      /// <summary>
      /// Raised on the reading thread for every reply received.
      /// </summary>
      public event MessageReceivedHandler MessageReceivedEvent;

      private MeterParameters.MeterParameters.PortParameters portParams;
      private SerialPort port = new SerialPort();
      private object writeLock = new object();
      private string header = "";
      private string data = "";

      public MFPort(MeterParameters.MeterParameters.PortParameters portParams)
      {
         this.portParams = portParams;
         this.port.ReadTimeout = 200;
      }

      public void Dispose()
      {
         this.Close();
         this.port.Dispose();
      }

      public MeterParameters.MeterParameters.PortParameters PortParams
      {
         set { this.portParams = value; }
         get { return this.portParams; }
      }

      public string Name
      {
         get { return this.portParams.Name; }
         set { this.portParams.Name = value; }
      }

      public string Address
      {
         get { return this.portParams.Address; }
         set { this.portParams.Address = value; }
      }

      public int BaudRate
      {
         get { return this.portParams.BaudRate; }
         set { this.portParams.BaudRate = value; this.port.BaudRate = value; }
      }

      public Parity Parity
      {
         get { return this.portParams.Parity; }
         set { this.portParams.Parity = value; this.port.Parity = value; }
      }

      public StopBits StopBits
      {
         get { return this.portParams.StopBits; }
         set { this.portParams.StopBits = value; this.port.StopBits = value; }
      }

      public bool Ascii
      {
         get { return this.portParams.Ascii; }
         set { this.portParams.Ascii = value; }
      }

      public bool Ascii485
      {
         get { return this.portParams.Ascii485; }
         set { this.portParams.Ascii485 = value; }
      }

      public bool AsciiModbus
      {
         get { return this.portParams.AsciiModbus; }
         set { this.portParams.AsciiModbus = value; }
      }

      public bool RTUModbus
      {
         get { return this.portParams.RTUModbus; }
         set { this.portParams.RTUModbus = value; }
      }

      public void SendQueueClear()
      {
         this.port.DiscardOutBuffer();
         this.port.DiscardInBuffer();
      }

      public int SendQueueCount
      {
         get { return this.port.BytesToWrite; }
      }

      public SerialPort Port
      {
         get { return this.port; }
      }

      public string PortName
      {
         set { this.Name = value; }
         get { return this.Name; }
      }

      public bool IsOpen
      {
         get { return this.port.IsOpen; }
      }

      public string Header
      {
         get { return this.header; }
      }

      public string Data
      {
         get { return this.data; }
      }

      /// <summary>
      /// Opens the port the parameters name at 9600 baud and 1 stop bit, with 7 data bits and odd
      /// parity when Ascii is set, else 8 data bits and no parity, and starts reading it.
      /// </summary>
      public void Open(MeterParameters.MeterParameters.PortParameters portParams)
      {
         this.portParams = portParams;
         portParams.BaudRate = 9600;
         portParams.StopBits = StopBits.One;
         portParams.Parity = portParams.Ascii ? Parity.Odd : Parity.None;
         this.port.PortName = portParams.Name;
         this.port.BaudRate = portParams.BaudRate;
         this.port.StopBits = portParams.StopBits;
         this.port.Parity = portParams.Parity;
         this.port.DataBits = portParams.Ascii ? 7 : 8;
         this.port.Open();
         Thread reader = new Thread(new ThreadStart(this.ReadReplies));
         reader.IsBackground = true;
         reader.Start();
      }

      public void Close()
      {
         this.port.Close();
      }

      public void SendMeter(string cmnd, string data)
      {
         this.Send(cmnd + data);
      }

      public void WriteMeter(string cmnd, string data)
      {
         this.Send("!" + cmnd + data);
      }

      public void ReadMeter(string cmnd, string data)
      {
         this.Send("?" + cmnd + data);
      }

      public void ReadFactoryMeter(string cmnd, string data)
      {
         this.Send("?Fctr" + cmnd + data);
      }

      public void WriteFactoryMeter(string cmnd, string data)
      {
         this.Send("!Fctr" + cmnd + data);
      }

      /// <summary>
      /// Writes one framed message addressed to the meter; sends nothing while the port is closed.
      /// </summary>
      private void Send(string body)
      {
         lock (this.writeLock)
         {
            if (this.port.IsOpen)
            {
               this.port.Write(":" + this.Address + body + Lrc(this.Address + body) + "\r\n");
            }
         }
      }

      /// <summary>
      /// The two's complement of the sum of the character codes, as two upper-case hex digits.
      /// </summary>
      private static string Lrc(string text)
      {
         int sum = 0;
         foreach (char c in text)
         {
            sum += c;
         }
         return ((-sum) & 0xFF).ToString("X2");
      }

      /// <summary>
      /// Reads reply lines while the port is open and raises MessageReceivedEvent for each one
      /// whose LRC matches; a line that does not is dropped. A line is gathered a character at a
      /// time, so a read timeout in the middle of a line loses nothing.
      /// </summary>
      private void ReadReplies()
      {
         string line = "";
         while (this.port.IsOpen)
         {
            try
            {
               line += (char)this.port.ReadChar();
            }
            catch (TimeoutException)
            {
               continue;
            }
            catch (Exception)
            {
               return; // the port was closed under the read
            }
            if (line.EndsWith("\r\n"))
            {
               this.Receive(line.Substring(0, line.Length - 2));
               line = "";
            }
         }
      }

      /// <summary>
      /// Splits one reply line into address, header, data and LRC, and raises
      /// MessageReceivedEvent when the LRC matches.
      /// </summary>
      private void Receive(string line)
      {
         int start = line.IndexOf(':');
         if (start < 0 || line.Length - start < 9)
         {
            return;
         }
         string address = line.Substring(start + 1, 2);
         string body = line.Substring(start + 3, line.Length - start - 5);
         string lrc = line.Substring(line.Length - 2);
         if (lrc != Lrc(address + body))
         {
            return;
         }
         this.header = body.Substring(0, 4);
         this.data = body.Substring(4);
         if (this.MessageReceivedEvent != null)
         {
            this.MessageReceivedEvent(this, new MeterEventArgs(address, this.header, this.data, lrc));
         }
      }
   }
}
