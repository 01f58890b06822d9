using System;

namespace Evmelia.ObroBex.Entities.Tracking.TrackingViewer
{
    /// <summary>
    /// Class representing the batch list in accumulator \ L4
    /// </summary>
    public class AccumulatorBatch : BaseEntity
    {
        /// <summary>
        /// Strings start as "" and numbers as 0. Note starts null.
        /// </summary>
        string _batch = "";
        string _heat = "";
        double _weight = 0;
        /// <summary>
        /// Int16 limits Width to 32767.
        /// </summary>
        Int16 _width = 0;
        double _thickness = 0;
        string _quality = "";
        string _steelMill = "";
        string _po = "";
        /// <summary>
        /// Entry and exit meters are set independently, and no order between them is enforced.
        /// </summary>
        double _AccumulatorEntry = 0;
        double _AccumulatorExit = 0;
        Int32 _db = 0;

        /// <summary>
        /// Batch
        /// </summary>        
        public string Batch
        {
            get { return _batch; }
            set { _batch = value; }
        }
        /// <summary>
        /// Heat
        /// </summary>
        public string Heat
        {
            get { return _heat; }
            set { _heat = value; }
        }
        /// <summary>
        /// Weight
        /// </summary>
        public double Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }
        /// <summary>
        /// Accumulator current meter
        /// </summary>
        public double AccumulatorEntry
        {
            get { return _AccumulatorEntry; }
            set { _AccumulatorEntry = value; }
        }
        /// <summary>
        /// Accumulator Exit meters    
        /// </summary>
        public double AccumulatorExit
        {
            get { return _AccumulatorExit; }
            set { _AccumulatorExit = value; }
        }
        /// <summary>
        /// Database index
        /// </summary>
        public Int32 Db
        {
            get { return _db; }
            set { _db = value; }
        }
        /// <summary>
        /// Bundle thickness
        /// </summary>
        public double Thickness
        {
            get { return _thickness; }
            set { _thickness = value; }
        }
        /// <summary>
        /// Bundle Width
        /// </summary>
        public Int16 Width
        {
            get { return _width; }
            set { _width = value; }
        }
        /// <summary>
        /// Bundle Steel Mill
        /// </summary>
        public string SteelMill
        {
            get { return _steelMill; }
            set { _steelMill = value; }
        }
        /// <summary>
        /// Bundle Quality
        /// </summary>
        public string Quality
        {
            get { return _quality; }
            set { _quality = value; }
        }
        /// <summary>
        /// Bundle Po
        /// </summary>
        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }
        public string Note { get; set; }
    }
}
