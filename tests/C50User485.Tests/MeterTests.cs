/*
 * Checks the Meter against a far end that the test reads and writes by hand. It looks at the
 * framed text each call puts on the line, and at which events each incoming reply raises and in
 * what order. ReadLine returns null when nothing arrives in time, which is how the closed-meter
 * case is shown. Events come after a reply is read, not during the test's own call, so the tests
 * wait on meterWait or SerialLine.Pump.
 */
using System.Collections.Generic;
using FentaVia.MFPort;
using Xunit;

namespace C50User485.Tests
{
    /// <summary>
    /// The Meter's jobs over a serial line: framed requests out, replies dispatched by header.
    /// </summary>
    public class MeterTests
    {
        [Fact]
        public void ReadRaisesTypedEventThenMessageAndSetsWait()
        {
            using (SerialLine line = new SerialLine())
            {
                line.OpenFar();
                List<string> seen = new List<string>();
                line.Meter.TypeEvent += new MeterDelegate((s, e) => seen.Add("Type " + e.Data));
                line.Meter.MessageEvent += new MeterDelegate((s, e) => seen.Add("Message " + e.Header));
                // Takes any signal already pending, so the later wait can only be satisfied by
                // this reply.
                line.Meter.meterWait.WaitOne(0);

                line.Meter.ReadMeter("Type", "");
                Assert.Equal(":01?TypeBE", line.ReadLine(2000));
                line.Write(":01TypeC5055\r\n");

                Assert.True(line.Meter.meterWait.WaitOne(2000));
                // The typed event comes before MessageEvent, and Header and Data keep the last
                // reply split into its header and data.
                Assert.Equal(new[] { "Type C50", "Message Type" }, seen);
                Assert.Equal("Type", line.Meter.Header);
                Assert.Equal("C50", line.Meter.Data);
            }
        }

        [Fact]
        public void WriteAndSendAreFramedAndNothingIsSentWhenClosed()
        {
            using (SerialLine line = new SerialLine())
            {
                line.OpenFar();
                line.Meter.WriteMeter("Strm", "Off");
                // A write carries "!" before its header and a read carries "?", while SendMeter
                // puts the header straight after the address.
                Assert.Equal(":01!StrmOffBD", line.ReadLine(2000));
                line.Meter.SendMeter("Sync", "");
                Assert.Equal(":01Sync02", line.ReadLine(2000));

                line.Meter.Close();
                // Once the meter is closed, SendMeter puts nothing on the line, so ReadLine gives
                // null after half a second.
                line.Meter.SendMeter("Sync", "");
                Assert.Null(line.ReadLine(500));
            }
        }

        [Fact]
        public void FactoryReplyRaisesEventOfInnerHeader()
        {
            using (SerialLine line = new SerialLine())
            {
                line.OpenFar();
                List<string> seen = new List<string>();
                line.Meter.FactoryOut5ZeroEvent += new MeterDelegate((s, e) => seen.Add(e.Header + " " + e.Data));
                line.Meter.MessageEvent += new MeterDelegate((s, e) => seen.Add("Message " + e.Header));

                line.Meter.ReadFactoryMeter("Zo5_", "");
                Assert.Equal(":01?FctrZo5_74", line.ReadLine(2000));
                // A factory reply comes under the Fctr header; the event for the inner header gets
                // Zo5_ and 4095, and MessageEvent then reports Fctr.
                line.Write(":01FctrZo5_4095E1\r\n");

                Assert.True(SerialLine.Pump(() => seen.Count == 2, 2000));
                Assert.Equal(new[] { "Zo5_ 4095", "Message Fctr" }, seen);
            }
        }

        [Fact]
        public void RepliesReachTheirEventsAndABadLrcRaisesNothing()
        {
            using (SerialLine line = new SerialLine())
            {
                line.OpenFar();
                List<string> seen = new List<string>();
                line.Meter.ErrorEvent += new MeterDelegate((s, e) => seen.Add("Error " + e.Header + e.Data));
                line.Meter.ResetTCEvent += new MeterDelegate((s, e) => seen.Add("ResetTC"));
                line.Meter.ResetZeroEvent += new MeterDelegate((s, e) => seen.Add("ResetZero " + e.Header));

                // This frame differs from the Type reply accepted in the read test only in its
                // last two characters, and the expected list shows that it raises no event.
                line.Write(":01TypeC5056\r\n");
                // An unknown header and an Errr reply both go to ErrorEvent, while Zero and Rezr
                // both go to ResetZeroEvent, each keeping its own header.
                line.Reply("Qqqq1");
                line.Reply("ErrrType");
                line.Reply("Rstc");
                line.Reply("Zero");
                line.Reply("Rezr");

                Assert.True(SerialLine.Pump(() => seen.Count == 5, 2000));
                Assert.Equal(new[] { "Error Qqqq1", "Error ErrrType", "ResetTC", "ResetZero Zero", "ResetZero Rezr" }, seen);
            }
        }
    }
}
