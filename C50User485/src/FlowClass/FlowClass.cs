using FentaVia.MFPort;

namespace FlowClass
{
    /// <summary>
    /// One flow: a meter and the parameters it was opened with.
    /// </summary>
    public class FlowClass
    {
        public Meter Meter;
        public MeterParameters.MeterParameters Mp;

        public FlowClass(Meter meter, MeterParameters.MeterParameters mp)
        {
            this.Meter = meter;
            this.Mp = mp;
        }
    }
}
