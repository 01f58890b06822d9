/*
 * Holds one point for a mill speed chart: the measured speed, its production order with an
 * optional change value, product code and description, and the maximum and theoretical speeds to
 * draw against. It can also carry a SpeedPercentRange giving the spread of speeds around the
 * theoretical value. Every member is a plain get/set with no logic.
 */
namespace Evmelia.ObroBex.Entities.DataStore.Mill 
{
    public class MillDataForSpeedChart : BaseEntity 
    {
        #region Private Fields
        /// <summary>
        /// Both reference speeds start at 0, so limits that were never filled read as 0 rather than
        /// as missing, unlike the nullable SpeedValue.
        /// </summary>
        private double _maxSpeedValue = 0;
        private double _teoreticalSpeedValue = 0;
        private System.Nullable<float> _speedValue; 
        private string _midpo;
        private System.Nullable<double> _midpoChange;
        private System.DateTime _midinsdate;
        private string _productCode;
        private string _productDesc;
        private bool _isTheoretical;
        /// <summary>
        /// Null until assigned, so SpeedDistribution needs a null check before its percentages are
        /// read.
        /// </summary>
        private SpeedPercentRange _speedDistribution;
        #endregion Private Fields

        #region .CTOR
        public MillDataForSpeedChart() 
        { }
        #endregion .CTOR

        #region Public Properties
        public virtual System.Nullable<float> SpeedValue
        {
            get { return _speedValue; }
            set { _speedValue = value; }
        }

        public virtual string Po
        {
            get { return _midpo; }
            set { _midpo = value; }
        }

        public virtual double? PoChange
        {
            get { return _midpoChange; }
            set { _midpoChange = value; }
        }

        /// <summary>
        /// Insert Date
        /// </summary>
        public virtual System.DateTime MidInsDate
        {
            get { return _midinsdate; }
            set { _midinsdate = value; }
        }

        public virtual string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

        public virtual string ProductDesc 
        {
            get { return _productDesc; }
            set { _productDesc = value; }
        }

        public double MaxSpeedValue 
        {
            get { return _maxSpeedValue; }
            set { _maxSpeedValue = value; }
        }

        public double TeoreticalSpeedValue
        {
            get { return _teoreticalSpeedValue; }
            set { _teoreticalSpeedValue = value; }
        }

        /// <summary>
        /// Defaults to false, and nothing in the class derives it from the speed values.
        /// </summary>
        public bool IsTheoretical 
        {
            get { return _isTheoretical; }
            set { _isTheoretical = value; }
        }

        public SpeedPercentRange SpeedDistribution
        {
            get { return _speedDistribution; }
            set { _speedDistribution = value; }
        }

        #endregion Public Properties
    }
}
