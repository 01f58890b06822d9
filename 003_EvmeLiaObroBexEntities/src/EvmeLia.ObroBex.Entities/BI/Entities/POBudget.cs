/*
 * One order operation as a budget detail row, the leaf of the roll-up that POBudgetXWrk lists in
 * Dettails. It carries the order, product, work center, time span, and produced, scrap and
 * consumed figures, all as DataMember auto-properties with no logic, so the per-work-center totals
 * above are not derived here.
 */
using System;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.BI
{
    [DataContract(Namespace = "http://schemas.evmelia.it/POBudget/")]
    public class POBudget : BaseEntity
    {
        // getter, setter property
        [DataMember]
        public string Po
        {
            get;
            set;
        }


        [DataMember]
        public string Opr
        {
            get;
            set;
        }

        [DataMember]
        public string ProdCodOrigin
        {
            get;
            set;
        }


        /// <summary>
        /// Start and End are non-nullable, so one that is never set holds DateTime.MinValue, and
        /// nothing here checks that End is not before Start.
        /// </summary>
        [DataMember]
        public DateTime Start
        {
            get;
            set;
        }

        [DataMember]
        public DateTime End
        {
            get;
            set;
        }

        [DataMember]
        public string ProdDesc
        {
            get;
            set;
        }

        /// <summary>
        /// ProdMinutes and ProdDays are stored separately; neither is computed from Start and End
        /// or from the other.
        /// </summary>
        [DataMember]
        public int ProdMinutes
        {
            get;
            set;
        }

        [DataMember]
        public int ProdDays
        {
            get;
            set;
        }

        [DataMember]
        public string ProdCode
        {
            get;
            set;
        }

        [DataMember]
        public int Bundles
        {
            get;
            set;
        }

        [DataMember]
        public string Issue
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

        /// <summary>
        /// Weights and pieces are double, while counts such as Bundles are int.
        /// </summary>
        [DataMember]
        public double ProdWeight
        {
            get;
            set;
        }

        [DataMember]
        public double ProdPiece
        {
            get;
            set;
        }

        [DataMember]
        public double ScrapWeight
        {
            get;
            set;
        }

        [DataMember]
        public double TheoricalScrapWeight
        {
            get;
            set;
        }

        [DataMember]
        public double ProdConsumed
        {
            get;
            set;
        }
    }
}
