/*
 * Flat DataContract records for XR reports, with no logic. ReportXrSample is one sample row with
 * ten fixed measure columns, ten text companions, average, range, type and id.
 * ReportXrSampleImmage carries two image byte arrays, one for average and one for range.
 * ReportXrAvgMin and ReportXrAvgMax each pair a decimal value with a sample id.
 */
using System;



using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.XR
{
    [DataContract]
    public class ReportXrSample : BaseEntity
    {
        [DataMember]
        public DateTime lastMeasure { get; set; }
        /// <summary>
        /// The columns are fixed at ten, so unused ones stay at decimal 0, which a reader cannot
        /// tell apart from a real zero.
        /// </summary>
        [DataMember]
        public decimal Measure1 { set; get; }
        [DataMember]
        public decimal Measure2 { set; get; }
        [DataMember]
        public decimal Measure3 { set; get; }
        [DataMember]
        public decimal Measure4 { set; get; }
        [DataMember]
        public decimal Measure5 { set; get; }
        [DataMember]
        public decimal Measure6 { set; get; }
        [DataMember]
        public decimal Measure7 { set; get; }
        [DataMember]
        public decimal Measure8 { set; get; }
        [DataMember]
        public decimal Measure9 { set; get; }
        [DataMember]
        public decimal Measure10 { set; get; }
        [DataMember]
        public string MeasurePer1 { set; get; }
        [DataMember]
        public string MeasurePer2 { set; get; }
        [DataMember]
        public string MeasurePer3 { set; get; }
        [DataMember]
        public string MeasurePer4 { set; get; }
        [DataMember]
        public string MeasurePer5 { set; get; }
        [DataMember]
        public string MeasurePer6 { set; get; }
        [DataMember]
        public string MeasurePer7 { set; get; }
        [DataMember]
        public string MeasurePer8 { set; get; }
        [DataMember]
        public string MeasurePer9 { set; get; }
        [DataMember]
        public string MeasurePer10 { set; get; }
        [DataMember]
        public decimal avgValue { set; get; }
        [DataMember]
        public decimal range { set; get; }
        /// <summary>
        /// The type is held as text here, unlike Sample.sampleType, which is an enum.
        /// </summary>
        [DataMember]
        public string sampleType { set; get; }
        [DataMember]
        public Int32 IdSample { set; get; }


    }

    [DataContract]
    public class ReportXrSampleImmage : BaseEntity
    {
        [DataMember]
        public Byte[] ImgAvg { set; get; }
        [DataMember]
        public Byte[] ImgRange { set; get; }
    }

    [DataContract]
    public class ReportXrAvgMin : BaseEntity
    {
        [DataMember]
        public Decimal ValAvgMin { set; get; }
        [DataMember]
        public Int32 IdSample { set; get; }
        /// <summary>
        /// The explicit empty constructor is needed because declaring the two-argument one removes
        /// the implicit parameterless one; without it, new ReportXrAvgMin() with an object
        /// initializer would not compile.
        /// </summary>
        public ReportXrAvgMin() { }
        public ReportXrAvgMin(Decimal value, Int32 IdSample)
        {
            this.ValAvgMin = value;
            this.IdSample = IdSample;
        }
    }

    [DataContract]
    public class ReportXrAvgMax : BaseEntity
    {
        [DataMember]
        public Decimal ValAvgMax { set; get; }
        [DataMember]
        public Int32 IdSample { set; get; }
        /// <summary>
        /// Same constructor pair as ReportXrAvgMin, for the same reason.
        /// </summary>
        public ReportXrAvgMax() { }
        public ReportXrAvgMax(Decimal value, Int32 IdSample)
        {
            this.ValAvgMax = value;
            this.IdSample = IdSample;
        }
    }
}
