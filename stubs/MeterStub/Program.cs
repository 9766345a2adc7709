namespace MeterStub
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Ports;

    /// <summary>
    /// Stand-in for a thermal mass flow meter (a device, not rebuilt here). It opens its end of a
    /// serial line and answers requests as shared/PROTOCOL.md says, from the values it loads at
    /// start from a text file of HEADER=value lines; a write changes the value it holds.
    /// Usage: mono MeterStub.exe PORT [VALUES-FILE] [ADDRESS]
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string file = args.Length > 1 ? args[1] : "stubs/meter-values.txt";
            string address = args.Length > 2 ? args[2] : "01";
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                {
                    values[line.Substring(0, eq)] = line.Substring(eq + 1);
                }
            }
            SerialPort port = new SerialPort(args[0], 9600, Parity.Odd, 7, StopBits.One);
            port.NewLine = "\r\n";
            port.Open();
            Console.WriteLine("Meter " + address + " answering on " + args[0]);
            while (true)
            {
                string request = port.ReadLine();
                int start = request.IndexOf(':');
                if (start < 0 || request.Length - start < 5)
                {
                    continue;
                }
                string text = request.Substring(start + 1, request.Length - start - 3);
                if (Lrc(text) != request.Substring(request.Length - 2) || !text.StartsWith(address))
                {
                    continue;
                }
                string reply = Answer(text.Substring(address.Length), values);
                Console.WriteLine(text + " -> " + reply);
                port.Write(":" + address + reply + Lrc(address + reply) + "\r\n");
            }
        }

        /// <summary>
        /// The reply body to a request body.
        /// </summary>
        private static string Answer(string body, Dictionary<string, string> values)
        {
            string mode = body.Length > 0 && (body[0] == '?' || body[0] == '!') ? body.Substring(0, 1) : "";
            string wrap = body.Substring(mode.Length).StartsWith("Fctr") ? "Fctr" : "";
            string rest = body.Substring(mode.Length + wrap.Length);
            string header = rest.Substring(0, Math.Min(4, rest.Length));
            string data = rest.Substring(header.Length);
            if (mode == "?")
            {
                return values.TryGetValue(header, out data) ? wrap + header + data : "Errr" + header;
            }
            if (mode == "!")
            {
                values[header] = data;
            }
            return wrap + header + data;
        }

        private static string Lrc(string text)
        {
            int sum = 0;
            foreach (char c in text)
            {
                sum += c;
            }
            return ((-sum) & 0xFF).ToString("X2");
        }
    }
}
