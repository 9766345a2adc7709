using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using FentaVia.MFPort;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace C50User485.Tests
{
    /// <summary>
    /// A serial line for one test: socat links two ptys, the Meter is opened on one end as the
    /// program opens it, and the test speaks PROTOCOL.md on the far end, or starts the meter
    /// stand-in there. Needs stubs/ttyshim.so in LD_PRELOAD.
    /// </summary>
    internal sealed class SerialLine : IDisposable
    {
        public readonly MeterParameters.MeterParameters Mp = new MeterParameters.MeterParameters();
        public readonly Meter Meter;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "line" + Guid.NewGuid().ToString("N"));
        private readonly Process socat;
        private Process stub;
        private SerialPort far;

        public SerialLine()
        {
            Directory.CreateDirectory(this.dir);
            string host = Path.Combine(this.dir, "host");
            this.socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + host + " pty,raw,echo=0,link=" + this.FarName) { UseShellExecute = false });
            Assert.True(SpinWait.SpinUntil(() => File.Exists(host) && File.Exists(this.FarName), 5000), "socat made no line");
            this.Mp.PortHost.Name = host;
            this.Meter = new Meter(this.Mp.PortHost);
            this.Meter.Open(this.Mp.PortHost);
        }

        private string FarName
        {
            get { return Path.Combine(this.dir, "far"); }
        }

        /// <summary>
        /// Opens the far end for the test to read requests and write replies.
        /// </summary>
        public void OpenFar()
        {
            this.far = new SerialPort(this.FarName, 9600, Parity.Odd, 7, StopBits.One);
            this.far.NewLine = "\r\n";
            this.far.Open();
        }

        /// <summary>
        /// The next line the far end receives, or null when none comes in time.
        /// </summary>
        public string ReadLine(int timeout)
        {
            this.far.ReadTimeout = timeout;
            try
            {
                return this.far.ReadLine();
            }
            catch (TimeoutException)
            {
                return null;
            }
        }

        public void Write(string raw)
        {
            this.far.Write(raw);
        }

        /// <summary>
        /// Sends a reply from meter 01, framed with its LRC.
        /// </summary>
        public void Reply(string body)
        {
            int sum = 0;
            foreach (char c in "01" + body)
            {
                sum += c;
            }
            this.Write(":01" + body + ((-sum) & 0xFF).ToString("X2") + "\r\n");
        }

        /// <summary>
        /// Starts the meter stand-in on the far end, holding the given HEADER=value lines.
        /// </summary>
        public void StartMeter(params string[] values)
        {
            string file = Path.Combine(this.dir, "values.txt");
            File.WriteAllLines(file, values);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MeterStub.exe");
            this.stub = Process.Start(new ProcessStartInfo("mono", exe + " " + this.FarName + " " + file)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            Assert.StartsWith("Meter 01 answering", this.stub.StandardOutput.ReadLine());
        }

        /// <summary>
        /// Runs the window messages of this thread until the condition holds or the time is up.
        /// </summary>
        public static bool Pump(Func<bool> until, int timeout)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < timeout)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return until();
        }

        public void Dispose()
        {
            this.Meter.Dispose();
            if (this.stub != null)
            {
                this.stub.Kill();
            }
            if (this.far != null)
            {
                this.far.Close();
            }
            this.socat.Kill();
            this.socat.WaitForExit();
            Directory.Delete(this.dir, true);
        }
    }
}
