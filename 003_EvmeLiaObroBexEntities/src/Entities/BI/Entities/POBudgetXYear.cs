/*
 * Top of the budget roll-up: one year of totals with its months in DataXMonth, each of which nests
 * work-center rows and then single-order rows. All members are DataMember auto-properties, and
 * Year is held as a string, unlike the int Month one level down.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    [DataContract(Namespace = "http://schemas.evmelia.it/POBudgetXYear/")]
    public class POBudgetXYear : BaseEntity
    {
        /// <summary>
        /// Text, not a number: compared as strings, "9" sorts after "10", which matters only when
        /// values differ in length.
        /// </summary>
        [DataMember]
        public string Year
        {
            get;
            set;
        }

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
        public int TotBundles
        {
            get;
            set;
        }

        [DataMember]
        public double TotProdWeight
        {
            get;
            set;
        }

        [DataMember]
        public double TotProdPiece
        {
            get;
            set;
        }

        [DataMember]
        public double TotScrapWeight
        {
            get;
            set;
        }

        [DataMember]
        public double TotTheoricalScrapWeight
        {
            get;
            set;
        }

        [DataMember]
        public double TotProdConsumed
        {
            get;
            set;
        }

        [DataMember]
        public IList<POBudgetXMonth> DataXMonth { get; set; }
    }
}
