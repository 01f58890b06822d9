using System;

namespace Evmelia.ObroBex.Entities.DataStore.Mill 
{
    using System.Runtime.Serialization;
    using Evmelia.ObroBex.Entities.Application;

    /// <summary>
    /// Rapresents the Speed Mill Data Information from data been sotred on  speed_mydata  table
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/SpeedMillData/")]
    public class SpeedMillData : BaseEntity 
    {
        /// <summary>
        /// Unlike MillData, the speeds are plain floats, so a missing reading comes through as 0
        /// and cannot be told from a real zero.
        /// </summary>
        private long _midid;
        private string _wc;
        private string _po;
        private string _shift;
        private DateTime _dateIns;
        private string _productCode;
        private string _productDesc;
        private string _productVer;
        private float _speedValue;
        private float _theorSpeedValue;
        private float _maxSpeedValue;
        private TimeSpan _deltaTime;
        private double _totDeltaTimeInMinutes;


        /// <summary>
        /// primary key of my data intended as an insert date
        /// </summary>
        [DataMember]
        public virtual long MidId
        {
            get { return this._midid; }
            set { this._midid = value; }
        }


        /// <summary>
        /// Workcenter Code
        /// </summary>
        [DataMember]
        public virtual string Workcenter
        {
            get { return this._wc; }
            set { this._wc = value; }
        }

        /// <summary>
        /// Production Order
        /// </summary>
        [DataMember]
        public virtual string Po
        {
            get { return this._po; }
            set { this._po = value; }
        }

        /// <summary>
        /// Production Shift
        /// </summary>
        [DataMember]
        public virtual string Shift
        {
            get { return this._shift; }
            set { this._shift = value; }
        }

        /// <summary>
        /// Insert Date
        /// </summary>
        [DataMember]
        public virtual DateTime DateIns
        {
            get { return this._dateIns; }
            set { this._dateIns = value; }
        }

        /// <summary>
        /// Production Product
        /// </summary>
        [DataMember]
        public virtual string ProductCode
        {
            get { return this._productCode; }
            set { this._productCode = value; }
        }

        /// <summary>
        /// Production Product description
        /// </summary>
        [DataMember]
        public virtual string ProductDesc
        {
            get { return this._productDesc; }
            set { this._productDesc = value; }
        }

        /// <summary>
        /// Production Product version
        /// </summary>
        [DataMember]
        public virtual string ProductVer
        {
            get { return this._productVer; }
            set { this._productVer = value; }
        }

        /// <summary>
        /// Speed as  reported by the PLC
        /// </summary>
        [DataMember]
        public virtual float SpeedValue
        {
            get { return this._speedValue; }
            set { this._speedValue = value; }
        }
        /// <summary>
        /// Teoretical Speed as  reported by the PLC
        /// </summary>
        [DataMember]
        public virtual float TheorSpeedValue
        {
            get { return this._theorSpeedValue; }
            set { this._theorSpeedValue = value; }
        }

        /// <summary>
        /// Max Speed as  reported by the PLC
        /// </summary>
        [DataMember]
        public virtual float MaxSpeedValue
        {
            get { return this._maxSpeedValue; }
            set { this._maxSpeedValue = value; }
        }

        /// <summary>
        /// Setting DeltaTime also overwrites TotalDeltaTimeInMinutes, e.g. 1 h 30 min gives 90.0.
        /// DataContractSerializer sets members without Order alphabetically, so on deserialization
        /// DeltaTime comes first and the stored TotalDeltaTimeInMinutes then replaces the computed
        /// value.
        /// </summary>
        [DataMember]
        public virtual TimeSpan DeltaTime 
        {
            get { return _deltaTime; }
            set 
            { 
                _deltaTime = value;
                _totDeltaTimeInMinutes = _deltaTime.TotalMinutes;
            }
        } 

        /// <summary>
        /// Has its own setter, so it can differ from DeltaTime until DeltaTime is assigned again.
        /// With DeltaTime never set it stays 0, matching TimeSpan.Zero.
        /// </summary>
        [DataMember]
        public virtual double TotalDeltaTimeInMinutes 
        {
            get { return _totDeltaTimeInMinutes; }
            set { _totDeltaTimeInMinutes = value; }
        } 

    }
}
