/*
 * One production row keyed by year, month, work center and product, with the TotKg, Totmm and
 * TotPz totals plus Diameter and Thickness. All members are DataMember auto-properties with no
 * logic, and MonthName is stored apart from Month, so nothing keeps the two in step.
 */
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    [DataContract(Namespace = "http://schemas.evmelia.it/Production/")]
    public class Production : BaseEntity
    {
        /// <summary>
        /// Year and Month are int with no range check, so a value such as 0 or 13 is accepted.
        /// </summary>
        [DataMember]
        public int Year
        {
            get;
            set;
        }

        [DataMember]
        public int Month
        {
            get;
            set;
        }

        [DataMember]
        public string MonthName
        {
            get;
            set;
        }

        [DataMember]
        public string Workcenter
        {
            get;
            set;
        }

        [DataMember]
        public string ProductionGroup
        {
            get;
            set;
        }

        [DataMember]
        public string ProductionCode
        {
            get;
            set;
        }

        [DataMember]
        public string ProductionVersion
        {
            get;
            set;
        }  
        
        [DataMember]
        public string ProductionDesc
        {
            get;
            set;
        }

        [DataMember]
        public string ProductionIssue
        {
            get;
            set;
        }

        [DataMember]
        public decimal TotKg
        {
            get;
            set;
        }

        [DataMember]
        public decimal Totmm
        {
            get;
            set;
        }

        /// <summary>
        /// TotPz is a long here but a double in ProductMonth; long converts to double implicitly,
        /// but values above 2 to the 53rd lose exactness.
        /// </summary>
        [DataMember]
        public long TotPz
        {
            get;
            set;
        }

        [DataMember]
        public decimal Diameter
        {
            get;
            set;
        }

        [DataMember]
        public decimal Thickness
        {
            get;
            set;
        }
    }
}
