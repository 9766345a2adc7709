namespace FentaVia.MFPort
{
    /// <summary>
    /// Handles a data event raised by a Meter.
    /// </summary>
    /// <param name="sender">The Meter whose event is 
    /// being asserted.</param>
    /// <param name="e">Event arguments.</param>
    public delegate void MeterDelegate(object sender, MFPort.MeterEventArgs e);
}
