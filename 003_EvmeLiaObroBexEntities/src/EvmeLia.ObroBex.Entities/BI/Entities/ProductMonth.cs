/*
 * A month's production totals under MonthName. TotKg and Totmm are decimal while TotPz is double,
 * so sums that mix them need an explicit cast, since C# has no implicit conversion between decimal
 * and double.
 */
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.BI
{
    [DataContract(Namespace = "http://schemas.evmelia.it/ProductMonth/")]
    public class ProductMonth : BaseEntity
    {
        // getter, setter property

        [DataMember]
        public string MonthName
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
        public double TotPz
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
    }
}
