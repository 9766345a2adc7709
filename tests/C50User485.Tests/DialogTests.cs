/*
 * Drives the program's forms against a scripted meter on a serial line and checks what they show,
 * when they close and what they send. Each test builds a SerialLine and starts either a meter
 * answering from the given pairs or only the far end. It then runs the message loop through
 * SerialLine.Pump until a condition holds or the time runs out. The fill test and the close test
 * open their form twice, to show that a second opening behaves like the first. The collection test
 * depends on ShowAndClose leaving no strong reference behind.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Factory;
using FentaVia.MFPort;
using Xunit;

namespace C50User485.Tests
{
    /// <summary>
    /// The program's windows against a meter on the far end of the line.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// The string indexer returns null for an unknown name, so a misspelt name fails with a
        /// NullReferenceException and not an assertion.
        /// </summary>
        private static string Text(Form form, string name)
        {
            return form.Controls[name].Text;
        }

        [Fact]
        public void FactoryAnalogFillsItsBoxesEachTimeItOpens()
        {
            using (SerialLine line = new SerialLine())
            {
                line.StartMeter("Strm=On", "Zo5_=4095", "Zo1_=819", "Zo10=16", "Zo4_=655", "Zo20=32",
                    "So5_=4000", "So10=3968", "So20=3936", "Zi5_=10", "Zi1_=205", "Zi10=12", "Zi4_=164",
                    "Zi20=14", "Si5_=1023", "Si10=1020", "Si20=1018", "M5z_=0.002", "M1z_=1.001",
                    "M10z=0.004", "M4z_=4.003", "M20z=0.005", "M5s_=4.998", "M10s=9.995", "M20s=19.991");
                for (int i = 0; i < 2; i++)
                {
                    using (FactoryAnalog form = new FactoryAnalog(line.Meter))
                    {
                        form.Show();
                        TextBox[] boxes = form.Controls.OfType<TextBox>().ToArray();
                        // 24 is one box for each scripted value besides Strm: five Zo, three So,
                        // five Zi, three Si, five zero M and three span M entries.
                        Assert.Equal(24, boxes.Length);
                        // Boxes fill as replies come in, so the test pumps until none is empty,
                        // for up to 15 seconds.
                        Assert.True(SerialLine.Pump(() => boxes.All(b => b.Text != ""), 15000));
                        // Zi1_ and M20s show up unchanged, but the two DAC boxes expect numbers
                        // that are not in the script.
                        Assert.Equal("255", Text(form, "dacZero05Box"));
                        Assert.Equal("246", Text(form, "dacSpan020Box"));
                        Assert.Equal("205", Text(form, "inZero15Box"));
                        Assert.Equal("19.991", Text(form, "mSpan020Box"));
                    }
                }
            }
        }

        [Fact]
        public void GetParamsPausesPollingShowsLastReplyAndClosesOnFlowReading()
        {
            using (SerialLine line = new SerialLine())
            {
                line.StartMeter("Type=C50", "Unts=SLPM", "Gnam=Air", "Fscl=100.0", "Inpt=Digital",
                    "Span=1.000", "Setf=50.00", "Setr=40.00", "Fsdc=25.31 40.00 1037");
                FlowClass.FlowClass fc = new FlowClass.FlowClass(line.Meter, line.Mp);
                bool? pollDuringReads = null;
                // Records Poll as it stands each time a Type reply is raised; null means no Type
                // reply came.
                line.Meter.TypeEvent += new MeterDelegate((s, e) => pollDuringReads = line.Mp.PortHost.Poll);

                for (int i = 0; i < 2; i++)
                {
                    pollDuringReads = null;
                    GetParamsForm form = new GetParamsForm(fc);
                    // Assert.False fails on null, so this proves the constructor got a Type reply
                    // before returning, with Poll off at that moment; the next assertion shows
                    // that Poll is on again afterwards.
                    Assert.False(pollDuringReads);
                    Assert.True(line.Mp.PortHost.Poll);
                    Assert.Equal("Setpoint Source", Text(form, "paramsNameLabel"));
                    Assert.Equal("Digital", Text(form, "paramsValueBox"));

                    form.Show();
                    // The test never closes the form itself; the flow reading reply must close and
                    // dispose it within three seconds.
                    line.Meter.ReadMeter("Fsdc", "");
                    Assert.True(SerialLine.Pump(() => form.IsDisposed, 3000));
                }
            }
        }

        [Fact]
        public void ClosedDialogsAreLetGoByTheMeter()
        {
            using (SerialLine line = new SerialLine())
            {
                line.StartMeter("Type=C50", "Fsdc=25.31 40.00 1037", "Strm=On");
                FlowClass.FlowClass fc = new FlowClass.FlowClass(line.Meter, line.Mp);
                WeakReference[] forms =
                {
                    ShowAndClose(() => new GetParamsForm(fc), line.Meter),
                    ShowAndClose(() => new FactoryAnalog(line.Meter), line.Meter)
                };
                // Each collect and finalizer pass runs inside Pump, so the message loop keeps
                // going while the dialog's threads wind down.
                for (int i = 0; i < forms.Length; i++)
                {
                    // FactoryAnalog's read thread holds the form until its last read times out.
                    Assert.True(SerialLine.Pump(() => { GC.Collect(); GC.WaitForPendingFinalizers(); return !forms[i].IsAlive; }, 20000), "dialog " + i + " is still held");
                }
            }
        }

        /// <summary>
        /// Opens the dialog, sends a flow reading (Get Parameters closes on it), then closes and
        /// disposes it as the main window does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WeakReference ShowAndClose(Func<Form> open, Meter meter)
        {
            // Creating the form in this NoInlining method keeps its only strong reference in this
            // frame, so none is left once the method returns.
            Form dialog = open();
            using (Form form = dialog)
            {
                form.Show();
                meter.ReadMeter("Fsdc", "");
                // The condition never holds, so this only runs the message loop for half a second,
                // giving the reply time to be handled.
                SerialLine.Pump(() => false, 500);
                form.Close();
            }
            // The weak reference is made after the using block has closed and disposed the form.
            return new WeakReference(dialog);
        }

        [Fact]
        public void MainWindowPollsFlowReadingOnlyWhilePollIsOn()
        {
            using (SerialLine line = new SerialLine())
            {
                // Only the far end is opened, with no scripted meter, so any request the timer
                // sends stays on the line to be read back.
                line.OpenFar();
                using (MainForm form = new MainForm(new FlowClass.FlowClass(line.Meter, line.Mp)))
                {
                    form.Show();
                    line.Mp.PortHost.Poll = false;
                    // 1.5 seconds spans at least one tick of the one-second timer.
                    SerialLine.Pump(() => false, 1500);
                    Assert.Null(line.ReadLine(100));

                    line.Mp.PortHost.Poll = true;
                    SerialLine.Pump(() => false, 1500);
                    Assert.Equal(":01?FsdcE0", line.ReadLine(1000));
                }
            }
        }
    }
}
