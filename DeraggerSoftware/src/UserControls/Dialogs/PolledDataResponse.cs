/*
 * Bundles one polled reading: two unsigned 16-bit axis values, a motor state and a flag saying
 * whether a graph should update.
 */
namespace DeraggerSoftware.UserControls.Dialogs
{
    public class PolledDataResponse
    {
        /// <summary>
        /// Each argument is copied straight into its matching property, with no checks; every
        /// property can still be set later.
        /// </summary>
        public PolledDataResponse(ushort _yAxisValue, ushort _xAxisValue, MotorState _motorState, bool _updateGraph)
        {
            this.Y_AXIS_VALUE = _yAxisValue;
            this.X_AXIS_VALUE = _xAxisValue;
            this.CurrentMotorState = _motorState;
            this.UpdateGraph = _updateGraph;
        }

        public ushort Y_AXIS_VALUE {get;set;}

        public ushort X_AXIS_VALUE {get;set;}

        public bool UpdateGraph {get;set;}

        public MotorState CurrentMotorState {get; set;}
    }
}
