/*
 * Carries one row of mill production readings and holds state only, with no logic beyond getters
 * and setters. Raw readings are kept as strings in the Mid* properties. Nullable float properties
 * such as SpeedValue, ThicknessValue and HeatCoefficientValue hold numeric counterparts, each
 * tagged with the same Entity pair as the string it mirrors. Product, side, quality, material,
 * operator and PLC date context sit alongside them. Because the class is a DataContract, the
 * DataContractSerializer writes only the members marked DataMember and skips the rest.
 */
using System;


namespace Evmelia.ObroBex.Entities.DataStore.Mill 
{
    using System.Runtime.Serialization;
    using Evmelia.ObroBex.Entities.Application;

    /// <summary>
    /// Represent the Mill Data Information from data been sotred on  mydata  table
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/MillData/")]
    public class MillData : BaseEntity 
    {


        #region properties
        /// <summary>
        /// Not a DataMember, so it is left out of serialized copies. Nothing here ties it to the
        /// MidYear to MidSecond strings: each is set on its own, and null means no PLC date was
        /// assigned.
        /// </summary>
        public System.Nullable<System.DateTime> PlcDate
        {
            get { return _plcDate; }
            set { _plcDate = value; }

        }

        /// <summary>
        /// Nullable float with no string counterpart among the Mid* members. It carries the POWER
        /// tag but has no DataMember, so serialization drops it.
        /// </summary>
        [Entity("POWER", "WeldingPower")] 
        public System.Nullable<float> WeldingPower 
        {
            get { return _weldingPower; }
            set { _weldingPower = value; }

        }

        public virtual string ProductCode 
        {
            get { return _productCode; }
            set { _productCode = value; }

        }

        /// <summary>
        /// Side1 and Side2 hold text, while Side1Value and Side2Value carry a float under the SIDE1
        /// and SIDE2 Entity tags. Setting one form never updates the other.
        /// </summary>
        public virtual string Side1 
        {
            get { return _side1; }
            set { _side1 = value; }

        }

        public virtual string Side2 
        {
            get { return _side2; }
            set { _side2 = value; }

        }

        public virtual string Quality 
        {
            get { return _quality; }
            set { _quality = value; }

        }

        public virtual string Material 
        {
            get { return _material; }
            set { _material = value; }

        }

        public virtual string Operator 
        {
            get { return _operator; }
            set { _operator = value; }

        }
   


        /// <summary>
        /// primary key of my data intended as an insert date
        /// </summary>
        public virtual long MidId 
        {
            // Stored as a long, so an unset row reads 0. It is not a DataMember, unlike
            // MidInsDate, so it does not survive serialization.
            get { return this.midid; }
            set { this.midid = value; }
        }

        /// <summary>
        /// Plc Date Year
        /// </summary>
        public virtual string MidYear
        {
            // Each date part is a separate string with no parsing or range check, so empty or
            // non-numeric parts are stored exactly as given.
            get { return this.midyear; }
            set { this.midyear = value; }
        }

        /// <summary>
        /// Plc Date Month
        /// </summary>
        public virtual string MidMonth
        {
            get { return this.midmonth; }
            set { this.midmonth = value; }
        }

        /// <summary>
        /// Plc Date Day
        /// </summary>
        public virtual string MidDay
        {
            get { return this.midday; }
            set { this.midday = value; }
        }

        /// <summary>
        /// Plc Date Hour
        /// </summary>
        public virtual string MidHour
        {
            get { return this.midhour; }
            set { this.midhour = value; }
        }

        /// <summary>
        /// Plc Date Minute
        /// </summary>
        public virtual string MidMinute
        {
            get { return this.midminute; }
            set { this.midminute = value; }
        }

        /// <summary>
        /// Plc Date Second
        /// </summary>
        public virtual string MidSecond
        {
            get { return this.midsecond; }
            set { this.midsecond = value; }
        }

        /// <summary>
        /// Speed as  reported by the PLC
        /// </summary>
        [DataMember]
        [Entity("SPEED", "Speed")] 
        public virtual string MidSpeed
        {
            // Shares the SPEED/Speed Entity pair with SpeedValue. This property holds the raw
            // string and SpeedValue holds the float, and neither setter converts into the other.
            get { return this.midspeed; }
            set { this.midspeed = value; }
        }

        /// <summary>
        /// Welding voltage as reported by the PLC
        /// </summary>
        [DataMember]
        [Entity("VOLTAGE", "Voltage")] 
        public virtual string MidVoltage
        {
            get { return this.midvoltage; }
            set { this.midvoltage = value; }
        }

        /// <summary>
        /// Welding current as reported by the PLC
        /// </summary>
        [DataMember]
        [Entity("CURRENT", "Current")] 
        public virtual string MidCurrent
        {
            get { return this.midcurrent; }
            set { this.midcurrent = value; }
        }


        /// <summary>
        /// Induction frequency as reported by the PLC
        /// </summary>
        [DataMember]
        [Entity("FREQUENCY", "Frequency")] 
        public virtual string MidFrequency
        {
            get { return this.midfrequency; }
            set { this.midfrequency = value; }
        }

        /// <summary>
        /// This field as no current meaning
        /// </summary>
        [Entity("SPARE", "Spare")] 
        [DataMember]
        public virtual string MidSpare
        {
            get { return this.midspare; }
            set { this.midspare = value; }
        }

        /// <summary>
        /// Mechanical status of the machine as reported by the PLC
        /// </summary>
        public virtual string MidMachineStatus
        {
            // MidMachineStatus, MidStopCode and MidAnalogErrors carry no DataMember, so they are
            // absent from the data contract.
            get { return this.midmachinestatus; }
            set { this.midmachinestatus = value; }
        }

        /// <summary>
        /// Reason of the machine stop as reported by the PLC
        /// </summary>
        public virtual string MidStopCode
        {
            get { return this.midstopcode; }
            set { this.midstopcode = value; }
        }

        /// <summary>
        /// Analog errors
        /// </summary>
        public virtual string MidAnalogErrors
        {
            get { return this.midanalogerrors; }
            set { this.midanalogerrors = value; }
        }

        /// <summary>
        /// Tube heating coefficient
        /// </summary>
        [DataMember]
        [Entity("HEATCOEFFICIENT", "HeatCoefficient")] 
        public virtual string MidHeatCoefficient
        {
            get { return this.midheatcoefficient; }
            set { this.midheatcoefficient = value; }
        }

        /// <summary>
        /// Sample count
        /// </summary>
        [Entity("SAMPLECOUNT", "SampleCount")] 
        public virtual string MidSampleCount
        {
            // Entity-tagged but not a DataMember, so unlike MidSpeed, MidVoltage, MidCurrent,
            // MidFrequency, MidSpare, MidHeatCoefficient and MidThickness it is not serialized.
            get { return this.midsamplecount; }
            set { this.midsamplecount = value; }
        }

        /// <summary>
        /// Wall thickness
        /// </summary>
        [DataMember]
        [Entity("THICKNESS", "Thickness")] 
        public virtual string MidThickness
        {
            get { return this.midthickness; }
            set { this.midthickness = value; }
        }

        /// <summary>
        /// Production Order under producting
        /// </summary>
        [DataMember]
        public virtual string MidPo
        {
            // MidPo, MidBatch and MidMachine are serialized but carry no Entity tag.
            get { return this.midpo; }
            set { this.midpo = value; }
        }

        /// <summary>
        /// Heat Number of the current source
        /// </summary>
        [DataMember]
        public virtual string MidBatch
        {
            get { return this.midbatch; }
            set { this.midbatch = value; }
        }

        /// <summary>
        /// Workcenter
        /// </summary>
        [DataMember]
        public virtual string MidMachine
        {
            get { return this.midmachine; }
            set { this.midmachine = value; }
        }






        /// <summary>
        /// Insert Date
        /// </summary>
        [DataMember]
        public virtual DateTime MidInsDate
        {
            // A non-nullable DateTime, so when never set it reads DateTime.MinValue, and that
            // value is still serialized.
            get { return this.midinsdate; }
            set { this.midinsdate = value; }
        }

        /// <summary>
        /// SpeedValue, ThicknessValue and HeatCoefficientValue are the only float properties marked
        /// DataMember. WeldingPower, Side1Value and Side2Value are not.
        /// </summary>
        [DataMember]
        [Entity("SPEED", "Speed")]
        public virtual System.Nullable<float> SpeedValue 
        {
            get { return _speedValue; }
            set { _speedValue = value; }

        }

        [DataMember]
        [Entity("THICKNESS", "Thickness")]
        public virtual System.Nullable<float> ThicknessValue 
        {
            get { return _thicknessValue; }
            set { _thicknessValue = value; }

        }

        /// <summary>
        /// Backed by _heatCoefficient, whose name drops the Value suffix that the other float
        /// backing fields use.
        /// </summary>
        [DataMember]
        [Entity("HEATCOEFFICIENT", "HeatCoefficient")]
        public virtual System.Nullable<float> HeatCoefficientValue 
        {
            get { return _heatCoefficient; }
            set { _heatCoefficient= value; }

        }

        [Entity("SIDE1", "Side1")]
        public virtual System.Nullable<float> Side1Value 
        {
            get { return _side1Value; }
            set { _side1Value= value; }

        }

        [Entity("SIDE2", "Side2")]
        public virtual System.Nullable<float> Side2Value 
        {
            get { return _side2Value; }
            set { _side2Value= value; }

        }
        #endregion

        #region Private attributes
        /// <summary>
        /// Backing fields for the Mid* properties. Every string starts as null and midid as 0 until
        /// set.
        /// </summary>
        private long midid;
        private string midyear;
        private string midmonth;
        private string midday;
        private string midhour;
        private string midminute;
        private string midsecond;
        private string midspeed;
        private string midvoltage;
        private string midcurrent;
        private string midfrequency;
        private string midspare;
        private string midmachinestatus;
        private string midstopcode;
        private string midanalogerrors;
        private string midheatcoefficient;
        private string midsamplecount;
        private string midthickness;
        private string midpo;
        private string midbatch;
        private string midmachine;
        private DateTime midinsdate;
        #endregion private atributes





        #region Private attributes
        private string _productCode;

        private string _side2;
        private string _side1;
        private string _quality;
        private string _material;

        private string _operator;


        /// <summary>
        /// Backing fields for the context and float properties. All are reference or nullable
        /// types, so each reads null until assigned.
        /// </summary>
        private System.Nullable<DateTime> _plcDate;
        private System.Nullable<float> _weldingPower;

        /// <summary>
        /// Processed speed value
        /// </summary>
        private System.Nullable<float> _speedValue;

        /// <summary>
        /// Processed thick value
        /// </summary>
        private System.Nullable<float> _thicknessValue;

        /// <summary>
        /// Processed heat coefficient
        /// </summary>

        private System.Nullable<float> _heatCoefficient;

        /// <summary>
        /// Processed Side1 value
        /// </summary>
        private System.Nullable<float> _side1Value;

        /// <summary>
        /// Processed Side2 value
        /// </summary>
        private System.Nullable<float> _side2Value;

        #endregion private atributes

    }
}
