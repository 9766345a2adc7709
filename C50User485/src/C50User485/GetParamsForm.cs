/*
 * Shows meter replies one at a time in a small dialog: a label holds a parameter name and a text
 * box holds its value, and each new reply overwrites both. The constructor takes the meter and
 * parameter object from a FlowClass instance and attaches a handler to each meter event listed. If
 * the port is open, it turns polling off, waits for the send queue to empty, issues eight reads
 * spaced by waits on meterWait, then turns polling back on. Handlers format the reply and pass it
 * through SetParamName and SetParamValue, which marshal onto the UI thread. Two handlers close the
 * form instead, and Dispose detaches the handlers.
 */
namespace C50User485
{
    using FentaVia.MFPort;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class GetParamsForm : Form
    {
        /// <summary>
        /// Designer container; InitializeComponent never assigns it, so it stays null and the first
        /// branch of Dispose is skipped.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Set to true by the first version number reply and never cleared; until then a
        /// FlowSetpointRDiff reply does not close the form.
        /// </summary>
        private bool paramStart;
        private TextBox paramsValueBox;
        private Label paramsNameLabel;
        /// <summary>
        /// Source of the reply events handled below and the target of the reads sent by the
        /// constructor; taken from fc.Meter.
        /// </summary>
        private Meter meter;
        /// <summary>
        /// Used here only to switch PortHost.Poll off and back on around the constructor's reads.
        /// </summary>
        private MeterParameters.MeterParameters mp;

        /// <summary>
        /// fc must be non-null, since Meter and Mp are read from it first. InitializeComponent runs
        /// before the handlers are attached, so the label and text box exist by the time any reply
        /// handler touches them.
        /// </summary>
        public GetParamsForm(FlowClass.FlowClass fc)
        {
            this.paramStart = false;
            this.meter = fc.Meter;
            this.mp = fc.Mp;
            this.InitializeComponent();
            // The form subscribes to every meter event; Dispose removes these handlers from the
            // shared meter.
            this.meter.FlowEvent += new MeterDelegate(this.meter_FlowEvent);
            this.meter.FlowSetpointDacEvent += new MeterDelegate(this.meter_FlowSetpointDacEvent);
            this.meter.SetpointSourceEvent += new MeterDelegate(this.meter_SetpointSourceEvent);
            this.meter.FlowSetpointRDiffEvent += new MeterDelegate(this.meter_FlowSetpointRDiffEvent);
            this.meter.SetpointEvent += new MeterDelegate(this.meter_SetpointEvent);
            this.meter.FullScaleEvent += new MeterDelegate(this.meter_FullScaleEvent);
            this.meter.UnitIndexEvent += new MeterDelegate(this.meter_UnitIndexEvent);
            this.meter.SetpointIndexEvent += new MeterDelegate(this.meter_SetpointIndexEvent);
            this.meter.OutputIndexEvent += new MeterDelegate(this.meter_OutputIndexEvent);
            this.meter.ValveIndexEvent += new MeterDelegate(this.meter_ValveIndexEvent);
            this.meter.PassWordEvent += new MeterDelegate(this.meter_PassWordEvent);
            this.meter.GasIndexEvent += new MeterDelegate(this.meter_GasIndexEvent);
            this.meter.StreamEvent += new MeterDelegate(this.meter_StreamEvent);
            this.meter.VersionNumberEvent += new MeterDelegate(this.meter_VersionNumberEvent);
            this.meter.SerialNumberEvent += new MeterDelegate(this.meter_SerialNumberEvent);
            this.meter.ManufactureNumberEvent += new MeterDelegate(this.meter_ManufactureNumberEvent);
            this.meter.DateEvent += new MeterDelegate(this.meter_DateEvent);
            this.meter.TypeEvent += new MeterDelegate(this.meter_TypeEvent);
            this.meter.SyncEvent += new MeterDelegate(this.meter_SyncEvent);
            this.meter.TCTemperatureEvent += new MeterDelegate(this.meter_TCTemperatureEvent);
            this.meter.TCDiffDeltaEvent += new MeterDelegate(this.meter_TCDiffDeltaEvent);
            this.meter.TCSpanModifierEvent += new MeterDelegate(this.meter_TCSpanModifierEvent);
            this.meter.TCTotalBVEvent += new MeterDelegate(this.meter_TCTotalBVEvent);
            this.meter.TCMinMaxEvent += new MeterDelegate(this.meter_TCMinMaxEvent);
            this.meter.GasNameEvent += new MeterDelegate(this.meter_GasNameEvent);
            this.meter.GasKFactorEvent += new MeterDelegate(this.meter_GasKFactorEvent);
            this.meter.GasDensityEvent += new MeterDelegate(this.meter_GasDensityEvent);
            this.meter.GasZeroEvent += new MeterDelegate(this.meter_GasZeroEvent);
            this.meter.GasSpanEvent += new MeterDelegate(this.meter_GasSpanEvent);
            this.meter.GasFullScaleEvent += new MeterDelegate(this.meter_GasFullScaleEvent);
            this.meter.GasPointsEvent += new MeterDelegate(this.meter_GasPointsEvent);
            this.meter.CaliDiffDataEvent += new MeterDelegate(this.meter_CaliDiffDataEvent);
            this.meter.CaliFlowDataEvent += new MeterDelegate(this.meter_CaliFlowDataEvent);
            this.meter.In10SpanEvent += new MeterDelegate(this.meter_In10SpanEvent);
            this.meter.In10ZeroEvent += new MeterDelegate(this.meter_In10ZeroEvent);
            this.meter.In1ZeroEvent += new MeterDelegate(this.meter_In1ZeroEvent);
            this.meter.In20SpanEvent += new MeterDelegate(this.meter_In20SpanEvent);
            this.meter.In20ZeroEvent += new MeterDelegate(this.meter_In20ZeroEvent);
            this.meter.In4ZeroEvent += new MeterDelegate(this.meter_In4ZeroEvent);
            this.meter.In5SpanEvent += new MeterDelegate(this.meter_In5SpanEvent);
            this.meter.In5ZeroEvent += new MeterDelegate(this.meter_In5ZeroEvent);
            this.meter.Out10SpanEvent += new MeterDelegate(this.meter_Out10SpanEvent);
            this.meter.Out10ZeroEvent += new MeterDelegate(this.meter_Out10ZeroEvent);
            this.meter.Out1ZeroEvent += new MeterDelegate(this.meter_Out1ZeroEvent);
            this.meter.Out20SpanEvent += new MeterDelegate(this.meter_Out20SpanEvent);
            this.meter.Out20ZeroEvent += new MeterDelegate(this.meter_Out20ZeroEvent);
            this.meter.Out4ZeroEvent += new MeterDelegate(this.meter_Out4ZeroEvent);
            this.meter.Out5SpanEvent += new MeterDelegate(this.meter_Out5SpanEvent);
            this.meter.Out5ZeroEvent += new MeterDelegate(this.meter_Out5ZeroEvent);
            this.meter.Measured10SpanEvent += new MeterDelegate(this.meter_Measured10SpanEvent);
            this.meter.Measured10ZeroEvent += new MeterDelegate(this.meter_Measured10ZeroEvent);
            this.meter.Measured1ZeroEvent += new MeterDelegate(this.meter_Measured1ZeroEvent);
            this.meter.Measured20SpanEvent += new MeterDelegate(this.meter_Measured20SpanEvent);
            this.meter.Measured20ZeroEvent += new MeterDelegate(this.meter_Measured20ZeroEvent);
            this.meter.Measured4ZeroEvent += new MeterDelegate(this.meter_Measured4ZeroEvent);
            this.meter.Measured5SpanEvent += new MeterDelegate(this.meter_Measured5SpanEvent);
            this.meter.Measured5ZeroEvent += new MeterDelegate(this.meter_Measured5ZeroEvent);
            // When the port is closed no reads are sent, and the dialog keeps its placeholder text
            // until some reply event fires.
            if (this.meter.IsOpen)
            {
                // Polling stays off for the whole read sequence and is switched back on only after
                // the eighth read; an exception thrown by any read would skip the restore and
                // leave it off.
                this.mp.PortHost.Poll = false;
                // Waits in 100 ms steps until the meter's send queue is empty; there is no
                // timeout, so the constructor, and the thread creating the form, stays blocked for
                // as long as the count is non-zero.
                while (this.meter.SendQueueCount != 0)
                {
                    Thread.Sleep(100);
                }
                // Each read is followed by a wait on meterWait. WaitOne returns false after 300 ms
                // if the handle is not signalled, and the result is ignored, so the next read goes
                // out either way; eight reads bound these waits at 8 × 300 = 2400 ms on top of the
                // queue drain.
                this.meter.ReadMeter("Type", "");
                this.meter.meterWait.WaitOne(300, true);
                this.meter.ReadMeter("Unts", "");
                this.meter.meterWait.WaitOne(300, true);
                this.meter.ReadMeter("Gnam", "");
                this.meter.meterWait.WaitOne(300, true);
                this.meter.ReadMeter("Fscl", "");
                this.meter.meterWait.WaitOne(300, true);
                this.meter.ReadMeter("Inpt", "");
                this.meter.meterWait.WaitOne(300, true);
                this.meter.ReadMeter("Span", "");
                this.meter.meterWait.WaitOne(300, true);
                this.meter.ReadMeter("Setf", "");
                this.meter.meterWait.WaitOne(300, true);
                this.meter.ReadMeter("Setr", "");
                this.meter.meterWait.WaitOne(300, true);
                this.mp.PortHost.Poll = true;
            }
        }

        /// <summary>
        /// Disposes designer components and removes the event subscriptions on the meter, so
        /// later replies no longer reach this form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Unsubscribing depends on disposing alone, not on components, so it still runs on an
            // explicit Dispose even though components is null; the finalizer path passes false and
            // leaves the meter untouched.
            if (disposing)
            {
                // Each removal builds a new delegate, yet it still detaches the one added in the
                // constructor, because delegates for the same method on the same target compare
                // equal.
                this.meter.FlowEvent -= new MeterDelegate(this.meter_FlowEvent);
                this.meter.FlowSetpointDacEvent -= new MeterDelegate(this.meter_FlowSetpointDacEvent);
                this.meter.SetpointSourceEvent -= new MeterDelegate(this.meter_SetpointSourceEvent);
                this.meter.FlowSetpointRDiffEvent -= new MeterDelegate(this.meter_FlowSetpointRDiffEvent);
                this.meter.SetpointEvent -= new MeterDelegate(this.meter_SetpointEvent);
                this.meter.FullScaleEvent -= new MeterDelegate(this.meter_FullScaleEvent);
                this.meter.UnitIndexEvent -= new MeterDelegate(this.meter_UnitIndexEvent);
                this.meter.SetpointIndexEvent -= new MeterDelegate(this.meter_SetpointIndexEvent);
                this.meter.OutputIndexEvent -= new MeterDelegate(this.meter_OutputIndexEvent);
                this.meter.ValveIndexEvent -= new MeterDelegate(this.meter_ValveIndexEvent);
                this.meter.PassWordEvent -= new MeterDelegate(this.meter_PassWordEvent);
                this.meter.GasIndexEvent -= new MeterDelegate(this.meter_GasIndexEvent);
                this.meter.StreamEvent -= new MeterDelegate(this.meter_StreamEvent);
                this.meter.VersionNumberEvent -= new MeterDelegate(this.meter_VersionNumberEvent);
                this.meter.SerialNumberEvent -= new MeterDelegate(this.meter_SerialNumberEvent);
                this.meter.ManufactureNumberEvent -= new MeterDelegate(this.meter_ManufactureNumberEvent);
                this.meter.DateEvent -= new MeterDelegate(this.meter_DateEvent);
                this.meter.TypeEvent -= new MeterDelegate(this.meter_TypeEvent);
                this.meter.SyncEvent -= new MeterDelegate(this.meter_SyncEvent);
                this.meter.TCTemperatureEvent -= new MeterDelegate(this.meter_TCTemperatureEvent);
                this.meter.TCDiffDeltaEvent -= new MeterDelegate(this.meter_TCDiffDeltaEvent);
                this.meter.TCSpanModifierEvent -= new MeterDelegate(this.meter_TCSpanModifierEvent);
                this.meter.TCTotalBVEvent -= new MeterDelegate(this.meter_TCTotalBVEvent);
                this.meter.TCMinMaxEvent -= new MeterDelegate(this.meter_TCMinMaxEvent);
                this.meter.GasNameEvent -= new MeterDelegate(this.meter_GasNameEvent);
                this.meter.GasKFactorEvent -= new MeterDelegate(this.meter_GasKFactorEvent);
                this.meter.GasDensityEvent -= new MeterDelegate(this.meter_GasDensityEvent);
                this.meter.GasZeroEvent -= new MeterDelegate(this.meter_GasZeroEvent);
                this.meter.GasSpanEvent -= new MeterDelegate(this.meter_GasSpanEvent);
                this.meter.GasFullScaleEvent -= new MeterDelegate(this.meter_GasFullScaleEvent);
                this.meter.GasPointsEvent -= new MeterDelegate(this.meter_GasPointsEvent);
                this.meter.CaliDiffDataEvent -= new MeterDelegate(this.meter_CaliDiffDataEvent);
                this.meter.CaliFlowDataEvent -= new MeterDelegate(this.meter_CaliFlowDataEvent);
                this.meter.In10SpanEvent -= new MeterDelegate(this.meter_In10SpanEvent);
                this.meter.In10ZeroEvent -= new MeterDelegate(this.meter_In10ZeroEvent);
                this.meter.In1ZeroEvent -= new MeterDelegate(this.meter_In1ZeroEvent);
                this.meter.In20SpanEvent -= new MeterDelegate(this.meter_In20SpanEvent);
                this.meter.In20ZeroEvent -= new MeterDelegate(this.meter_In20ZeroEvent);
                this.meter.In4ZeroEvent -= new MeterDelegate(this.meter_In4ZeroEvent);
                this.meter.In5SpanEvent -= new MeterDelegate(this.meter_In5SpanEvent);
                this.meter.In5ZeroEvent -= new MeterDelegate(this.meter_In5ZeroEvent);
                this.meter.Out10SpanEvent -= new MeterDelegate(this.meter_Out10SpanEvent);
                this.meter.Out10ZeroEvent -= new MeterDelegate(this.meter_Out10ZeroEvent);
                this.meter.Out1ZeroEvent -= new MeterDelegate(this.meter_Out1ZeroEvent);
                this.meter.Out20SpanEvent -= new MeterDelegate(this.meter_Out20SpanEvent);
                this.meter.Out20ZeroEvent -= new MeterDelegate(this.meter_Out20ZeroEvent);
                this.meter.Out4ZeroEvent -= new MeterDelegate(this.meter_Out4ZeroEvent);
                this.meter.Out5SpanEvent -= new MeterDelegate(this.meter_Out5SpanEvent);
                this.meter.Out5ZeroEvent -= new MeterDelegate(this.meter_Out5ZeroEvent);
                this.meter.Measured10SpanEvent -= new MeterDelegate(this.meter_Measured10SpanEvent);
                this.meter.Measured10ZeroEvent -= new MeterDelegate(this.meter_Measured10ZeroEvent);
                this.meter.Measured1ZeroEvent -= new MeterDelegate(this.meter_Measured1ZeroEvent);
                this.meter.Measured20SpanEvent -= new MeterDelegate(this.meter_Measured20SpanEvent);
                this.meter.Measured20ZeroEvent -= new MeterDelegate(this.meter_Measured20ZeroEvent);
                this.meter.Measured4ZeroEvent -= new MeterDelegate(this.meter_Measured4ZeroEvent);
                this.meter.Measured5SpanEvent -= new MeterDelegate(this.meter_Measured5SpanEvent);
                this.meter.Measured5ZeroEvent -= new MeterDelegate(this.meter_Measured5ZeroEvent);
            }
            // The base class disposal runs last, after the handlers are detached.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Closes the form from any thread; reply events can arrive off the UI thread, so the call
        /// is marshalled with Invoke when needed. Exceptions are swallowed as in SetParamName, so
        /// a reply that arrives after the form is closed does not reach the meter's event thread.
        /// </summary>
        private void FormClose()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    FormCloseCallback method = new FormCloseCallback(this.FormClose);
                    // Invoke is synchronous: the calling event thread waits until the UI thread
                    // has re-entered FormClose, found InvokeRequired false and closed the form.
                    this.Invoke(method, new object[0]);
                }
                else
                {
                    this.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Places the name label at (40, 21) just above the value text box at (38, 38) in a 318 by
        /// 94 client area. The placeholder texts stay visible until the first reply handler
        /// overwrites them. The fixed border with no minimize or maximize box keeps the size
        /// constant, and the form opens centred on its parent.
        /// </summary>
        private void InitializeComponent()
        {
            this.paramsValueBox = new TextBox();
            this.paramsNameLabel = new Label();
            this.SuspendLayout();
            this.paramsValueBox.Location = new Point(38, 38);
            this.paramsValueBox.Name = "paramsValueBox";
            this.paramsValueBox.Size = new Size(211, 20);
            this.paramsValueBox.TabIndex = 0;
            this.paramsValueBox.Text = "Parameter Value";
            this.paramsNameLabel.AutoSize = true;
            this.paramsNameLabel.Location = new Point(40, 21);
            this.paramsNameLabel.Name = "paramsNameLabel";
            this.paramsNameLabel.Size = new Size(86, 13);
            this.paramsNameLabel.TabIndex = 1;
            this.paramsNameLabel.Text = "Parameter Name";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(318, 94);
            this.Controls.Add(this.paramsNameLabel);
            this.Controls.Add(this.paramsValueBox);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetParamsForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Get Parameters ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Most reply handlers follow this pattern: set the label to a fixed name, then put the raw
        /// reply data in the text box. Name and value are set through two separate calls, and each
        /// reply replaces whatever the previous one showed.
        /// </summary>
        private void meter_DateEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Date");
            this.SetParamValue(e.Data);
        }

        /// <summary>
        /// Flow replies are received but leave the dialog unchanged.
        /// </summary>
        private void meter_FlowEvent(object sender, MFPort.MeterEventArgs e)
        {
        }

        /// <summary>
        /// A FlowSetpointDac reply closes the form whenever it arrives, with no check of
        /// paramStart.
        /// </summary>
        private void meter_FlowSetpointDacEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.FormClose();
        }

        /// <summary>
        /// Closes the form only after meter_VersionNumberEvent has set paramStart; earlier replies
        /// of this kind are ignored.
        /// </summary>
        private void meter_FlowSetpointRDiffEvent(object sender, MFPort.MeterEventArgs e)
        {
            if (this.paramStart)
            {
                this.FormClose();
            }
        }

        private void meter_FullScaleEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Full Scale");
            this.SetParamValue(e.Data);
        }

        /// <summary>
        /// Gas handlers split the reply: its first character is appended after "Gas" in the name
        /// and the rest becomes the value. For data "2abc" the label reads "Gas2 Density" and the
        /// box reads "abc". Empty data makes Substring(0, 1) throw before either setter runs, and
        /// that exception is not caught here.
        /// </summary>
        private void meter_GasDensityEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Gas" + e.Data.Substring(0, 1) + " Density");
            this.SetParamValue(e.Data.Substring(1));
        }

        /// <summary>
        /// Same split as meter_GasDensityEvent with the suffix " Full Scale"; a one-character reply
        /// yields an empty value, since Substring(1) on a string of length 1 returns an empty
        /// string.
        /// </summary>
        private void meter_GasFullScaleEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Gas" + e.Data.Substring(0, 1) + " Full Scale");
            this.SetParamValue(e.Data.Substring(1));
        }

        /// <summary>
        /// Shows the whole reply; unlike the per-gas handlers it does not split off a leading
        /// character, so empty data is accepted.
        /// </summary>
        private void meter_GasIndexEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Gas Index");
            this.SetParamValue(e.Data);
        }

        private void meter_GasKFactorEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Gas" + e.Data.Substring(0, 1) + " KFactor");
            this.SetParamValue(e.Data.Substring(1));
        }

        /// <summary>
        /// Only the first character goes into the label, so for "12xyz" the label shows "Gas1 Name"
        /// and the value "2xyz".
        /// </summary>
        private void meter_GasNameEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Gas" + e.Data.Substring(0, 1) + " Name");
            this.SetParamValue(e.Data.Substring(1));
        }

        private void meter_GasPointsEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Gas" + e.Data.Substring(0, 1) + " Points");
            this.SetParamValue(e.Data.Substring(1));
        }

        private void meter_GasSpanEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Gas" + e.Data.Substring(0, 1) + " Span");
            this.SetParamValue(e.Data.Substring(1));
        }

        private void meter_GasZeroEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Gas" + e.Data.Substring(0, 1) + " Zero");
            this.SetParamValue(e.Data.Substring(1));
        }

        /// <summary>
        /// The In, Out and Measured handlers below show the reply data unchanged under a fixed
        /// label, with no prefix split, so empty data simply clears the text box.
        /// </summary>
        private void meter_In10SpanEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("In 10 Span");
            this.SetParamValue(e.Data);
        }

        private void meter_In10ZeroEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("In 10 Zero");
            this.SetParamValue(e.Data);
        }

        private void meter_In1ZeroEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("In 1 Zero");
            this.SetParamValue(e.Data);
        }

        private void meter_In20SpanEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("In 20 Span");
            this.SetParamValue(e.Data);
        }

        private void meter_In20ZeroEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("In 20 Zero");
            this.SetParamValue(e.Data);
        }

        private void meter_In4ZeroEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("In 4 Zero");
            this.SetParamValue(e.Data);
        }

        private void meter_In5SpanEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("In 5 Span");
            this.SetParamValue(e.Data);
        }

        private void meter_In5ZeroEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("In 5 Zero");
            this.SetParamValue(e.Data);
        }

        private void meter_ManufactureNumberEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("ManufactureNumber");
            this.SetParamValue(e.Data);
        }

        private void meter_Measured10SpanEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Measured 10 Span");
            this.SetParamValue(e.Data);
        }

        private void meter_Measured10ZeroEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Measured 10 Zero");
            this.SetParamValue(e.Data);
        }

        private void meter_Measured1ZeroEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Measured 1 Zero");
            this.SetParamValue(e.Data);
        }

        private void meter_Measured20SpanEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Measured 20 Span");
            this.SetParamValue(e.Data);
        }

        private void meter_Measured20ZeroEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Measured 20 Zero");
            this.SetParamValue(e.Data);
        }

        private void meter_Measured4ZeroEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Measured 4 Zero");
            this.SetParamValue(e.Data);
        }

        private void meter_Measured5SpanEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Measured 5 Span");
            this.SetParamValue(e.Data);
        }

        private void meter_Measured5ZeroEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Measured 5 Zero");
            this.SetParamValue(e.Data);
        }

        private void meter_Out10SpanEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Out 10 Span");
            this.SetParamValue(e.Data);
        }

        private void meter_Out10ZeroEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Out 10 Zero");
            this.SetParamValue(e.Data);
        }

        private void meter_Out1ZeroEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Out 1 Zero");
            this.SetParamValue(e.Data);
        }

        private void meter_Out20SpanEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Out 20 Span");
            this.SetParamValue(e.Data);
        }

        private void meter_Out20ZeroEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Out 20 Zero");
            this.SetParamValue(e.Data);
        }

        private void meter_Out4ZeroEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Out 4 Zero");
            this.SetParamValue(e.Data);
        }

        private void meter_Out5SpanEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Out 5 Span");
            this.SetParamValue(e.Data);
        }

        private void meter_Out5ZeroEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Out 5 Zero");
            this.SetParamValue(e.Data);
        }

        private void meter_OutputIndexEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Output Index");
            this.SetParamValue(e.Data);
        }

        /// <summary>
        /// The password reply is displayed as received, in the ordinary text box.
        /// </summary>
        private void meter_PassWordEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Password");
            this.SetParamValue(e.Data);
        }

        private void meter_SerialNumberEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Serial Number");
            this.SetParamValue(e.Data);
        }

        private void meter_SetpointEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Setpoint");
            this.SetParamValue(e.Data);
        }

        private void meter_SetpointIndexEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Setpoint Index");
            this.SetParamValue(e.Data);
        }

        private void meter_SetpointSourceEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Setpoint Source");
            this.SetParamValue(e.Data);
        }

        private void meter_StreamEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Stream");
            this.SetParamValue(e.Data);
        }

        /// <summary>
        /// The label changes to "Sync" and the value box is cleared, whatever e.Data holds.
        /// </summary>
        private void meter_SyncEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Sync");
            this.SetParamValue("");
        }

        /// <summary>
        /// TC handlers append the first reply character directly to the name, without a space, and
        /// show the rest; for "3xyz" the label reads "TC Diff3" and the value reads "xyz". Empty
        /// data throws from Substring(0, 1).
        /// </summary>
        private void meter_TCDiffDeltaEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("TC Diff" + e.Data.Substring(0, 1));
            this.SetParamValue(e.Data.Substring(1));
        }

        /// <summary>
        /// Unlike the other TC handlers, the first character is dropped rather than added to the
        /// label; for "3xyz" only "xyz" appears. Empty data throws from Substring(1), while a
        /// single character gives an empty value.
        /// </summary>
        private void meter_TCMinMaxEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Min Max Temperature");
            this.SetParamValue(e.Data.Substring(1));
        }

        private void meter_TCSpanModifierEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("TC Span" + e.Data.Substring(0, 1));
            this.SetParamValue(e.Data.Substring(1));
        }

        private void meter_TCTemperatureEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("TC Temperature" + e.Data.Substring(0, 1));
            this.SetParamValue(e.Data.Substring(1));
        }

        private void meter_TCTotalBVEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("TC Total" + e.Data.Substring(0, 1));
            this.SetParamValue(e.Data.Substring(1));
        }

        private void meter_TypeEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Type");
            this.SetParamValue(e.Data);
        }

        private void meter_UnitIndexEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Unit Index");
            this.SetParamValue(e.Data);
        }

        private void meter_ValveIndexEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Valve Index");
            this.SetParamValue(e.Data);
        }

        /// <summary>
        /// Besides displaying the version, this is the only place paramStart is set, which arms
        /// meter_FlowSetpointRDiffEvent to close the form.
        /// </summary>
        private void meter_VersionNumberEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.paramStart = true;
            this.SetParamName("Version  Number");
            this.SetParamValue(e.Data);
        }

        /// <summary>
        /// Calibration replies carry two leading characters: the first follows "Gas" and the second
        /// follows "Box", and the value starts at index 2. For "14xyz" the label reads "Gas1 Diff
        /// Box4" and the value reads "xyz". Data shorter than two characters makes a Substring call
        /// throw.
        /// </summary>
        private void meter_CaliDiffDataEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Gas" + e.Data.Substring(0, 1) + " Diff Box" + e.Data.Substring(1, 1));
            this.SetParamValue(e.Data.Substring(2));
        }

        /// <summary>
        /// Same layout as meter_CaliDiffDataEvent with " Flow Box"; exactly two characters give an
        /// empty value.
        /// </summary>
        private void meter_CaliFlowDataEvent(object sender, MFPort.MeterEventArgs e)
        {
            this.SetParamName("Gas" + e.Data.Substring(0, 1) + " Flow Box" + e.Data.Substring(1, 1));
            this.SetParamValue(e.Data.Substring(2));
        }

        /// <summary>
        /// Callable from any thread. Off the UI thread it wraps itself in ParamLabelCallback and
        /// calls Invoke, which blocks the caller until the UI thread re-enters this method and sets
        /// the label. Any exception, such as one from Invoke after the form is gone, is swallowed,
        /// so a late reply changes nothing and does not propagate to the event source.
        /// </summary>
        private void SetParamName(string name)
        {
            try
            {
                if (this.paramsNameLabel.InvokeRequired)
                {
                    ParamLabelCallback method = new ParamLabelCallback(this.SetParamName);
                    this.Invoke(method, new object[] { name });
                }
                else
                {
                    this.paramsNameLabel.Text = name;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mirrors SetParamName for the text box, checking InvokeRequired on paramsValueBox rather
        /// than on the label. A null value is assigned as is, and the TextBox shows it as empty
        /// text.
        /// </summary>
        private void SetParamValue(string value)
        {
            try
            {
                if (this.paramsValueBox.InvokeRequired)
                {
                    ParamValueCallback method = new ParamValueCallback(this.SetParamValue);
                    this.Invoke(method, new object[] { value });
                }
                else
                {
                    this.paramsValueBox.Text = value;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Delegate types matching FormClose, SetParamName and SetParamValue, so each method can
        /// pass itself to Invoke along with its argument array.
        /// </summary>
        private delegate void FormCloseCallback();

        private delegate void ParamLabelCallback(string name);

        private delegate void ParamValueCallback(string value);
    }
}
