using System.IO.Ports;

namespace MeterParameters
{
   /// <summary>
   /// The communication settings of a meter program: the serial port that hosts the meters.
   /// </summary>
   public class MeterParameters
   {
      /// <summary>
      /// The host serial port's parameters.
      /// </summary>
      public PortParameters PortHost = new PortParameters();

      /// <summary>
      /// Serial port parameters as MFPort reads them. Open overrides the baud rate, stop bits and
      /// parity as the meter requires.
      /// </summary>
      public class PortParameters
      {
         public string Name = "COM1";
         public string Address = "01";
         public int BaudRate = 9600;
         public Parity Parity = Parity.Odd;
         public StopBits StopBits = StopBits.One;
         public bool Ascii = true;
         public bool Ascii485 = true;
         public bool AsciiModbus = true;
         public bool RTUModbus = false;

         /// <summary>
         /// Routine polling of the meter runs while this is true; a dialog that needs the line to
         /// itself sets it false for its reads.
         /// </summary>
         public bool Poll = true;
      }
   }
}
