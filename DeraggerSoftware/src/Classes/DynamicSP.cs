/*
 * Models the dynamic setpoint configuration drawn on a chart. DynamicSPRange is one slot holding
 * its x and y bounds, the high and low setpoints for the standard and alternative sets, and its
 * chart annotations. In a slot, NaN means a value that has not been set. DynamicSP groups a list
 * of slots with two axis register numbers, an index type, and its own copies of the index working
 * set and the two setpoint pair lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace DeraggerSoftware.Classes
{
    public class DynamicSPRange
    {
        public DynamicSPRange(int _slotID)
        {
            // NaN marks every bound and setpoint as unset. AltSPAnnotation is not assigned, so it
            // keeps its default of null.
            this.yMax = double.NaN;
            this.yMin = double.NaN;
            this.yAltMin = double.NaN;
            this.yAltMax = double.NaN;
            this.xMin = double.NaN;
            this.xMax = double.NaN;
            this.HiSetPoint = double.NaN;
            this.LoSetPoint = double.NaN;

            this.AltHiSetPoint = double.NaN;
            this.AltLoSetPoint = double.NaN;

            this.SlotID = _slotID;
            this.SPAnnotation = null;
            this.SlotUsed = false;
        }

        public int SlotID { get; set; }
        public double yMax { get; set; }
        public double yMin { get; set; }

        public double yAltMax { get; set; }
        public double yAltMin { get; set; }

        public double xMin { get; set; }
        public double xMax { get; set; }

        public double HiSetPoint { get; set; }
        public double LoSetPoint { get; set; }

        public double AltHiSetPoint { get; set; }
        public double AltLoSetPoint { get; set; }

        public Annotation SPAnnotation { get; set; }  //one annotation per SP area - this will be a small area O'lap
        public Annotation AltSPAnnotation { get; set; }

        public bool SlotUsed { get; set; }

        /// <summary>
        /// Returns the slot to its constructed state, except that SlotID is kept. Annotations are
        /// hidden rather than dropped, so the same Annotation objects stay referenced by the slot.
        /// </summary>
        public void ResetSlot()
        {
            this.yMax = double.NaN;
            this.yMin = double.NaN;
            this.yAltMax = double.NaN;
            this.yAltMin = double.NaN;
            this.xMin = double.NaN;
            this.xMax = double.NaN;
            this.HiSetPoint = double.NaN;
            this.LoSetPoint = double.NaN;

            this.AltHiSetPoint = double.NaN;
            this.AltLoSetPoint = double.NaN;

            this.SlotUsed = false;

            if( this.SPAnnotation != null)
            {
                this.SPAnnotation.Visible = false;
            }

            if(this.AltSPAnnotation != null)
            {
                this.AltSPAnnotation.Visible = false;
            }
        }

        /// <summary>
        /// Copies only the ten numeric bounds and setpoints. This slot's SlotID, SlotUsed and both
        /// annotations are left unchanged.
        /// </summary>
        public void CopyXYMaxMinAndSetpoints(DynamicSPRange copy)
        {
            this.yMax = copy.yMax;
            this.yMin = copy.yMin;
            this.yAltMax = copy.yAltMax;
            this.yAltMin = copy.yAltMin;
            this.xMin = copy.xMin;
            this.xMax = copy.xMax;
            this.AltHiSetPoint = copy.AltHiSetPoint;
            this.AltLoSetPoint = copy.AltLoSetPoint;
            this.HiSetPoint = copy.HiSetPoint;
            this.LoSetPoint = copy.LoSetPoint;
        }

    }




    public class DynamicSP
    {

        public DynamicSP()
        {
            // This constructor leaves IndexWorkingSet, SetPoints and AltSetPoints null, unlike the
            // other constructor.
            this.SetPointCollection = new List<DynamicSPRange>();
        }

        public DynamicSP(ushort _XAxisRegister, ushort _YAxisRegister, SessionData.DynamicSetpointType _IndexType, List<UpperRange> _IndexWorkingSet, List<SetPointPair> _setPoints, List<SetPointPair> _altSetPoints)
        {
            this.SetPointCollection = new List<DynamicSPRange>();   //everytime new list is supplied, we need a new collection
            this.XAxisRegister = _XAxisRegister;
            this.YAxisRegister = _YAxisRegister;
            this.IndexType = _IndexType;

            // Null input lists are replaced with empty ones, so none of the three list properties
            // is null after this constructor.
            if(_IndexWorkingSet == null)
            {
                _IndexWorkingSet = new List<UpperRange>();
            }

            // ToList builds a new list, so later adds or removes on the caller's list do not
            // change this one.
            this.IndexWorkingSet = _IndexWorkingSet.ToList();   //create new list from source


            if (_setPoints == null)
            {
                _setPoints = new List<SetPointPair>();
            }

            this.SetPoints = _setPoints.ToList();   //create new list from source


            if (_altSetPoints == null)
            {
                _altSetPoints = new List<SetPointPair>();
            }

            this.AltSetPoints = _altSetPoints.ToList();   //create new list from source
        }
       

        /// <summary>
        /// Index = slot (e.g. 7 max values, 7 mins, 7 high sp, 7 low sp)
        /// </summary>
        public List<DynamicSPRange> SetPointCollection { get; set; } 
        public ushort XAxisRegister { get; set; }
        public ushort YAxisRegister { get; set; }
        public SessionData.DynamicSetpointType IndexType { get; set; }

        public List<UpperRange> IndexWorkingSet { get; set; }
        public List<SetPointPair> SetPoints { get; set; }
        public List<SetPointPair> AltSetPoints { get; set; }
    }
}
