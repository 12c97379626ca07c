/*
 * Each button click builds one comms request aimed at a virtual input register and hands it to
 * QueueRemoteCommand. That method queues the request only while a device connection exists.
 * Run/Stop and Inhibit On/Off write fixed levels of 1 and 0. Reset, Trip, Clean and the three trip
 * buttons send a ToggleVirtualInput instead. No state is kept between clicks, so every press
 * stands alone.
 */
namespace DeraggerSoftware
{
    using PrinoZa.DisplayUtils;
    using DeraggerSoftware.Classes;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Remote control page: operates the device's virtual digital inputs through the requests the
    /// comms worker carries (SetVirtualInput, ToggleVirtualInput). Register numbers are the
    /// one-based keys of EnumData.ReadWriteRegisterAddresses; each toggle names the debounce
    /// register of its virtual input, which the worker reads to hold the input long enough.
    /// </summary>
    public partial class RemoteControl : UserControl
    {
        private Panel _panel;

        /// <summary>
        /// InitializeComponent must run first, because PositionContainer needs
        /// tableLayoutPanelRemoteControl to exist already.
        /// </summary>
        public RemoteControl(Panel panel)
        {
            this.InitializeComponent();
            DisplayUtils.PositionContainer(this.tableLayoutPanelRemoteControl, this, "", "15");
            this._panel = panel;
        }

        /// <summary>
        /// With no connection the request is dropped without a message. Offline clicks have no
        /// effect and are not queued for later. Every command on this page passes the same false
        /// and 1 arguments.
        /// </summary>
        private void QueueRemoteCommand(DeraggerCommsRequest request)
        {
            if (SessionData.IsConnectedToDeragger())
            {
                SessionData.AddCommsRequest(request, false, 1);
            }
        }

        private void buttonRun_Click(object sender, EventArgs e)
        {
            // Run and Stop write 1 and 0 to the one virtual run register, so the input keeps
            // whichever level was sent last.
            this.QueueRemoteCommand(new SetVirtualInput((ushort)EnumData.ReadWriteRegisterAddresses.virtualInputRun, 1, 0));
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            this.QueueRemoteCommand(new SetVirtualInput((ushort)EnumData.ReadWriteRegisterAddresses.virtualInputRun, 0, 0));
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            // This is a toggle, not a fixed level, so repeated presses do not depend on the
            // register's current state.
            this.QueueRemoteCommand(new ToggleVirtualInput((ushort)EnumData.ReadWriteRegisterAddresses.virtualInputReset, 2301));
        }

        private void buttonTrip_Click(object sender, EventArgs e)
        {
            this.QueueRemoteCommand(new ToggleVirtualInput((ushort)EnumData.ReadWriteRegisterAddresses.virtualInputExternalTrip, 2302));
        }

        private void buttonClean_Click(object sender, EventArgs e)
        {
            this.QueueRemoteCommand(new ToggleVirtualInput((ushort)EnumData.ReadWriteRegisterAddresses.cleanTriggerVirtualDigitalInput, 2303));
        }

        private void buttonEStop_Click(object sender, EventArgs e)
        {
            // The three trip buttons pair their registers with numbers from 2311 upward, while
            // Reset, Trip and Clean use numbers from 2301.
            this.QueueRemoteCommand(new ToggleVirtualInput((ushort)EnumData.ReadWriteRegisterAddresses.eStopTriggeredTripVirtualDigitalInput, 2311));
        }

        private void buttonOverTemp_Click(object sender, EventArgs e)
        {
            this.QueueRemoteCommand(new ToggleVirtualInput((ushort)EnumData.ReadWriteRegisterAddresses.overtemperatureTripVirtualDigitalInput, 2312));
        }

        private void buttonSealLeak_Click(object sender, EventArgs e)
        {
            this.QueueRemoteCommand(new ToggleVirtualInput((ushort)EnumData.ReadWriteRegisterAddresses.sealLeakTripVirtualDigitalInput, 2313));
        }

        private void buttonInhibitOn_Click(object sender, EventArgs e)
        {
            // Inhibit On and Off mirror Run and Stop: 1 and then 0 on the single anti-ragging
            // inhibit register.
            this.QueueRemoteCommand(new SetVirtualInput((ushort)EnumData.ReadWriteRegisterAddresses.antiRaggingInhibitVirtualDigitalInput, 1, 0));
        }

        private void buttonInhibitOff_Click(object sender, EventArgs e)
        {
            this.QueueRemoteCommand(new SetVirtualInput((ushort)EnumData.ReadWriteRegisterAddresses.antiRaggingInhibitVirtualDigitalInput, 0, 0));
        }
    }
}
