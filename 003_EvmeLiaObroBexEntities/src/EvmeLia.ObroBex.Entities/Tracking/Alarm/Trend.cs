/*
 * Carries one trend sample as a data contract: identity, entity name, description, current value,
 * minimum, maximum and average, three extra values, and insert and modification times. All members
 * are plain storage except ValueDouble, which converts Value for code that needs a double.
 */
using System;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities.Tracking.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Tracking.Alarm.Trends
{
    [DataContract(Namespace = "http://schemas.evmelia.it/Trend/")]
    public class Trend : BaseEntity
    {
        #region Private Attribs

        long _trendId;
        string _entity;
        string _desc;
        TrendType _type;
        float? _value;
        float? _minValue;
        float? _maxValue;
        float? _avgValue;
        DateTime _dateIns;
        DateTime _dateMod;
        float? _value1;
        float? _value2;
        float? _value3;

        #endregion

        #region Data Members

        [DataMember]
        public Int64 TrendId
        {
            get { return _trendId; }
            set { _trendId = value; }
        }

        [DataMember]
        public String Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }

        [DataMember]
        public String Description
        {
            get { return _desc; }
            set { _desc = value; }
        }

        /// <summary>
        /// Has no DataMember attribute, so the DataContractSerializer leaves it out and a
        /// deserialized Trend holds default(TrendType).
        /// </summary>
        public TrendType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        [DataMember]
        public float? Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public Double ValueDouble
        {
            get {return Convert.ToDouble(Value);}
        }

        [DataMember]
        public float? MinValue
        {
            get { return _minValue; }
            set { _minValue = value; }
        }

        [DataMember]
        public float? MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; }
        }

        [DataMember]
        public float? AvgValue
        {
            get { return _avgValue; }
            set { _avgValue = value; }
        }

        [DataMember]
        public DateTime InsDate
        {
            get { return _dateIns; }
            set { _dateIns = value; }
        }

        [DataMember]
        public DateTime ModDate
        {
            get { return _dateMod; }
            set { _dateMod = value; }
        }

        [DataMember]
        public float? Value1
        {
            get { return _value1; }
            set { _value1 = value; }
        }

        [DataMember]
        public float? Value2
        {
            get { return _value2; }
            set { _value2 = value; }
        }

        [DataMember]
        public float? Value3
        {
            get { return _value3; }
            set { _value3 = value; }
        }
     
        #endregion
    }
}
