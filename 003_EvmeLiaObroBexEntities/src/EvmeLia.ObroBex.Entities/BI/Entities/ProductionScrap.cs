/*
 * Pairs produced totals, prefixed Prod_, with scrap totals, prefixed Scrap_, for one work center
 * and month, across the TotKg, TotPz and Totmm measures, as plain DataMember auto-properties.
 */
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    [DataContract(Namespace = "http://schemas.evmelia.it/ProductionScrap/")]
    public class ProductionScrap : BaseEntity
    {
        // getter, setter property
        [DataMember]
        public short Year
        {
            get;
            set;
        }

        /// <summary>
        /// Year and Month are short, so they hold at most 32767; they widen to int implicitly but
        /// need a cast when taken from the int fields of Production.
        /// </summary>
        [DataMember]
        public short Month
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
        public decimal Prod_TotKg
        {
            get;
            set;
        } 
        
        /// <summary>
        /// The piece totals are double while the other totals are decimal, which matches
        /// ProductMonth.TotPz rather than the long in Production.
        /// </summary>
        [DataMember]
        public double Prod_TotPz
        {
            get;
            set;
        }

        [DataMember]
        public decimal Prod_Totmm
        {
            get;
            set;
        }

        [DataMember]
        public decimal Scrap_TotKg
        {
            get;
            set;
        } 
        
        [DataMember]
        public double Scrap_TotPz
        {
            get;
            set;
        }

        [DataMember]
        public decimal Scrap_Totmm
        {
            get;
            set;
        }

    }
}
