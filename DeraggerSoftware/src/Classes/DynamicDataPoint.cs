/*
 * Plain data holders for dynamic setpoint test data: an X/Y point, and a file model with standard
 * and alternative point lists, both created empty so callers can add points at once.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class DynamicDataPoint
    {
        public double X { get; set; }
        public double Y { get; set; }

        public DynamicDataPoint()
        {

        }
    }

    public class DynamicSetpointTestDataFile
    {
        public DynamicSetpointTestDataFile()
        {
            this.StandardDataSet = new List<DynamicDataPoint>();
            this.AlternativeDataSet = new List<DynamicDataPoint>();
        }

        public List<DynamicDataPoint> StandardDataSet { get; set; }
        public List<DynamicDataPoint> AlternativeDataSet { get; set; }
    }

}
