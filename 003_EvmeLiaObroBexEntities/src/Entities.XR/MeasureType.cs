/*
 * Describes one kind of XR measurement: its id, name, data type, unit, display format, precision,
 * scale and a mandatory flag. Instance.GetTotalMeasureNumber matches measures to a MeasureType by
 * measureTypeId and switches on dataType to decide how a filter string is parsed.
 */
using System;



using System.Runtime.Serialization;

using Evmelia.ObroBex.Entities.XR.ApplicationEnums;



namespace Evmelia.ObroBex.Entities.XR

{
    /// <summary>
    /// Identifica la tipologia di misure di vengono prese xr
    /// </summary>
    [DataContract]

    public class MeasureType : BaseEntity
    {

        private Int32 _measureTypeId;
        [DataMember]
        public Int32 measureTypeId
        {
            get { return _measureTypeId; }
            set { _measureTypeId = value; }
        }
        private String _measureName;
        [DataMember]
        public String measureName
        {
            get { return _measureName; }
            set { _measureName = value; }
        }
        /// <summary>
        /// Defaults to Text, so a type made with the empty constructor compares filter values as
        /// plain strings until dataType is set.
        /// </summary>
        private MeasureTypeDataType _dataType = MeasureTypeDataType.Text;
        [DataMember]
        public MeasureTypeDataType dataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        private String _unitMeasure;
        [DataMember]
        public String unitMeasure
        {
            get { return _unitMeasure; }
            set { _unitMeasure = value; }
        }
        private String _format;
        [DataMember]
        public String format
        {
            get { return _format; }
            set { _format = value; }
        }
        private Int16? _precision;
        [DataMember]
        public Int16? precision
        {
            get { return _precision; }
            set { _precision = value; }
        }
        private Int16? _scale;
        [DataMember]
        public Int16? scale
        {
            get { return _scale; }
            set { _scale = value; }
        }
        private Boolean _mandatoly;
        [DataMember]
        public Boolean Mandatoly
        {
            get { return _mandatoly; }
            set { _mandatoly = value; }
        }
        /// <summary>
        /// Kept beside the full constructor because declaring any constructor removes the implicit
        /// parameterless one.
        /// </summary>
        public MeasureType()
        { }
        /// <summary>
        /// Sets every field except Mandatoly, which stays false when this constructor is used. The
        /// assignments go through the property setters.
        /// </summary>
        public MeasureType(Int32 measureTypeId, String measureName,
            MeasureTypeDataType dataType, String unitMeasure, String format,
            Int16? precision, Int16? scale)
        {
            this.measureTypeId = measureTypeId;
            this.measureName = measureName;
            this.dataType = dataType;
            this.unitMeasure = unitMeasure;
            this.format = format;
            this.precision = precision;
            this.scale = scale;
        }
    }
}
