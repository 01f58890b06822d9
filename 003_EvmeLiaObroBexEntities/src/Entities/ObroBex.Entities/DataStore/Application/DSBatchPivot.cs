using System;

namespace Evmelia.ObroBex.Entities.DataStore.Application 
{
    using Evmelia.ObroBex.Entities.Application;

    /// <summary>
    /// One feature row for a production order and batch. Every measure is a string, so parsing,
    /// units and empty values are left to callers.
    /// </summary>
    public class DataStoreBatchPivot : BaseEntity 
    {
        #region Private Fields
        private long _id;
        private string _featureGroup;
        private string _entity;
        private string _po;
        private string _batch;
        private DateTime _dateIns;            // Ins Date del test
        private string _wc;
        private string _elongation;
        private string heat;
        private string _goodMeters;
        private string _goodTubes;
        private string _avPower;
        private string _power;
        private string _current;
        private string _scrapMeter;
        private string _scrapTube;
        private string _speed;
        private string _totalTubes;
        private string _avCurrent;
        private string _prodDesc;
        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// RowId on record source table
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The feature group of the record (e.g. Batch Metalurgico)
        /// </summary>
        public string FeatureGroup
        {
            get { return _featureGroup; }
            set { _featureGroup = value; }
        }

        /// <summary>
        /// The Feature code this record indicate aka the row description (e.g. Power)
        /// </summary>
        public string Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }

        /// <summary>
        /// The Production Order the new value is relative to
        /// </summary>
        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }

        /// <summary>
        /// The Batch number for the feature
        /// </summary>
        public string Batch
        {
            get { return _batch; }
            set { _batch = value; }
        }

        /// <summary>
        /// The date the test maked for the Batch has been executed
        /// </summary>
        public DateTime DateIns
        {
            // Not nullable: an unset test date reads as DateTime.MinValue.
            get { return _dateIns; }
            set { _dateIns = value; }
        }

        /// <summary>
        /// Workcenter code on which production made
        /// </summary>
        public string Workcenter
        {
            get { return _wc; }
            set { _wc = value; }
        }

        /// <summary>
        /// Elongation value requested from plc
        /// </summary>
        [Entity("ELONGATION", "Elongation")] 
        public string Elongation
        {
            get { return _elongation; }
            set { _elongation = value; }
        }

        /// <summary>
        /// No Entity code, unlike Elongation and the power, current and speed fields.
        /// </summary>
        public string Heat
        {
            get { return heat; }
            set { heat = value; }
        }

        /// <summary>
        /// Good meters of produced tube for PO end/batch
        /// </summary>
        public string GoodMeters
        {
            get { return _goodMeters; }
            set { _goodMeters = value; }
        }

        /// <summary>
        /// Tubes produced
        /// </summary>
        public string GoodTubes
        {
            get { return _goodTubes; }
            set { _goodTubes = value; }
        }

        /// <summary>
        /// AVPOWER and AVCURRENT are codes of their own, so averages are tagged apart from the
        /// plain POWER and CURRENT values.
        /// </summary>
        [Entity("AVPOWER", "AvPower")] 
        public string AvPower
        {
            get { return _avPower; }
            set { _avPower = value; }
        }

        /// <summary>
        /// POWER and CURRENT are also the codes on MillData.WeldingPower and MillData.MidCurrent;
        /// here the values are strings.
        /// </summary>
        [Entity("POWER", "Power")] 
        public string Power
        {
            get { return _power; }
            set { _power = value; }
        }

        [Entity("CURRENT", "Current")] 
        public string Current
        {
            get { return _current; }
            set { _current = value; }
        }

        /// <summary>
        /// Scrapped material for PO end/batch
        /// </summary>
        public string ScrapMeters
        {
            get { return _scrapMeter; }
            set { _scrapMeter = value; }
        }

        /// <summary>
        /// Scrapped material for PO end/batch
        /// </summary>
        public string ScrapTube
        {
            get { return _scrapTube; }
            set { _scrapTube = value; }
        }

        /// <summary>
        /// SPEED matches the code on MillData.MidSpeed and MillData.SpeedValue.
        /// </summary>
        [Entity("SPEED", "Speed")] 
        public string Speed
        {
            get { return _speed; }
            set { _speed = value; }
        }

        /// <summary>
        /// Total tubes produced (good+scrapped)for PO end+ batch
        /// </summary>
        public string TotalTubes
        {
            // Stored as given; nothing here derives it from GoodTubes and ScrapTube, so the three
            // can disagree.
            get { return _totalTubes; }
            set { _totalTubes = value; }
        }

        /// <summary>
        /// Average current
        /// </summary>
        [Entity("AVCURRENT", "AvCurrent")] 
        public string AvCurrent
        {
            get { return _avCurrent; }
            set { _avCurrent = value; }
        }

        /// <summary>
        /// Product description
        /// </summary>
        public string ProductDescription
        {
            get { return _prodDesc; }
            set { _prodDesc = value; }
        }
        #endregion Public Properties

    }
}
