/*
 * SetPointPair stores an indexed low/high set point pair. UpperRange ties a threshold to a main
 * pair and an alternate pair, and compares instances by threshold so that lists of them can be
 * sorted.
 */
using System;

namespace DeraggerSoftware.Classes
{
    public class SetPointPair
    {
        public SetPointPair() { }

        public SetPointPair(int _index, ushort _low, ushort _high)
        {
            Index = _index;
            Low = _low;
            High = _high;
        }
        public ushort Low { get; set; }
        public ushort High { get; set; }
        public int Index { get; set; }
    }
    public class UpperRange : IComparable<UpperRange>
    {
        /// <summary>
        /// This constructor leaves SetPoints and AltSetPoints null; only the threshold constructor
        /// creates both pairs.
        /// </summary>
        public UpperRange() { }

        public UpperRange(int _threshold)
        {
            Threshold = _threshold;
            SetPoints = new SetPointPair();
            AltSetPoints = new SetPointPair();
        }

        public int Threshold { get; set; }
        public SetPointPair SetPoints { get; set; }
        public SetPointPair AltSetPoints { get; set; }

        /// <summary>
        /// Orders instances ascending by Threshold. For example, 10 compared with 20 returns -1, 20
        /// compared with 10 returns 1, and equal thresholds return 0.
        /// </summary>
        public int CompareTo(UpperRange that)
        {
            if (this.Threshold > that.Threshold) { return 1; }
            else if (this.Threshold < that.Threshold) { return -1; }
            else { return 0; }
        }
    }
}
