namespace C50User485
{
    using FentaVia.MFPort;
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        /// <summary>
        /// Opens the meter on the port named by the first argument (the second, if given, is the
        /// meter's address) and shows the main window. A port that cannot be opened is reported and
        /// the program goes on with the meter closed.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            MeterParameters.MeterParameters mp = new MeterParameters.MeterParameters();
            if (args.Length > 0)
            {
                mp.PortHost.Name = args[0];
            }
            if (args.Length > 1)
            {
                mp.PortHost.Address = args[1];
            }
            Meter meter = new Meter(mp.PortHost);
            try
            {
                meter.Open(mp.PortHost);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot open " + mp.PortHost.Name + ": " + ex.Message, "C50User485");
            }
            Application.Run(new MainForm(new FlowClass.FlowClass(meter, mp)));
        }
    }
}
