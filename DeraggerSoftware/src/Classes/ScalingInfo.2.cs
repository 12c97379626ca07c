/*
 * Pairs a display name with two register numbers, one for a value and one for its scaled value,
 * plus a flag marking power values. It also keeps a shared table of power-of-ten factors selected
 * by index.
 */
using System;
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class ScalingInfo    
    {
        public ScalingInfo()
        {
        }

        public ScalingInfo(string _name, UInt16 _regValue, UInt16 _regScaledValue, bool _isPowerValue)
        {
            Name = _name;
            RegisterForValue = _regValue;
            RegisterForScaledValue = _regScaledValue;
            IsPowerValue = _isPowerValue;
        }

        public string Name { get; set; }

        public UInt16 RegisterForValue { get; set; }

        public UInt16 RegisterForScaledValue { get; set; }

        public bool IsPowerValue { get; set; }

        /// <summary>
        /// Keys 0 to 9 give 10 to the power of the key, and keys 10 to 18 give 10 to the power of
        /// minus (key minus 9); for example, key 12 gives 0.001.
        /// </summary>
        protected static readonly Dictionary<int,double> ScalingCollection = new Dictionary<int,double>()
      {
         {0,1.0},
         {1,10.0},
         {2,100.0},
         {3,1000.0},
         {4,10000.0},
         {5,100000.0},
         {6,1000000.0},
         {7,10000000.0},
         {8,100000000.0},
         {9,1000000000.0},
         {10,0.1},
         {11,0.01},
         {12,0.001},
         {13,0.0001},
         {14,0.00001},
         {15,0.000001},
         {16,0.0000001},
         {17,0.00000001},
         {18,0.000000001},
      };

        /// <summary>
        /// An index outside 0 to 18 makes the dictionary indexer throw KeyNotFoundException; for
        /// example, index 3 returns 1000.0.
        /// </summary>
        public static double GetDivisorForIndex(int index)
        {
            return (double)ScalingCollection[index];
        }
    }
}
