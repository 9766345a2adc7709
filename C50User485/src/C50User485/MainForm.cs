/*
 * Gives one meter connection a small window with two dialogs and a once-a-second flow read. The
 * constructor wraps the FlowClass and a new button in a FlowObject. Its FlowDefinition is then the
 * only route to the meter for both dialogs and the timer, so all three share one Meter and port
 * host. Each dialog runs modally and is disposed when it closes. Closing the window stops the
 * timer before it disposes the meter.
 */
namespace C50User485
{
    using Factory;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Main window: the flow's button opens Get Parameters, the other opens Factory Analog, and a
    /// timer polls the flow reading once a second while polling is on.
    /// </summary>
    public class MainForm : Form
    {
        private FlowObject flow;
        private Button factoryButton;
        private Timer pollTimer;

        public MainForm(FlowClass.FlowClass fc)
        {
            // The button made here becomes FlowButton, which is why it is set up and added to
            // Controls through the FlowObject.
            this.flow = new FlowObject(fc, new Button());
            this.flow.FlowButton.Text = "Get Parameters";
            this.flow.FlowButton.SetBounds(12, 12, 120, 28);
            this.flow.FlowButton.Click += new EventHandler(this.flowButton_Click);
            this.factoryButton = new Button();
            this.factoryButton.Text = "Factory Analog";
            this.factoryButton.SetBounds(144, 12, 120, 28);
            this.factoryButton.Click += new EventHandler(this.factoryButton_Click);
            this.pollTimer = new Timer();
            this.pollTimer.Interval = 1000;
            this.pollTimer.Tick += new EventHandler(this.pollTimer_Tick);
            // The Windows Forms timer ticks on the UI thread, and it keeps ticking while a modal
            // dialog is open, because ShowDialog pumps messages.
            this.pollTimer.Start();
            this.ClientSize = new Size(276, 52);
            this.Controls.Add(this.flow.FlowButton);
            this.Controls.Add(this.factoryButton);
            this.Text = "C50User485 " + fc.Meter.Name;
        }

        private void flowButton_Click(object sender, EventArgs e)
        {
            // The dialog gets the same FlowDefinition the timer polls through, so it talks to the
            // very meter the main window reads.
            using (GetParamsForm form = new GetParamsForm(this.flow.FlowDefinition))
            {
                form.ShowDialog(this);
            }
        }

        private void factoryButton_Click(object sender, EventArgs e)
        {
            using (FactoryAnalog form = new FactoryAnalog(this.flow.FlowDefinition.Meter))
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Reads the flow reading while polling is on and the meter is open.
        /// </summary>
        private void pollTimer_Tick(object sender, EventArgs e)
        {
            // Get Parameters turns Poll off while it reads, and IsOpen keeps a closed meter from
            // being asked.
            if (this.flow.FlowDefinition.Mp.PortHost.Poll && this.flow.FlowDefinition.Meter.IsOpen)
            {
                // Nothing waits for the answer here; the reply comes back later through the
                // meter's events.
                this.flow.FlowDefinition.Meter.ReadMeter("Fsdc", "");
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stopping the timer first means no later tick can reach the meter once it is
            // disposed.
            this.pollTimer.Stop();
            this.flow.FlowDefinition.Meter.Dispose();
            base.OnFormClosed(e);
        }
    }
}
