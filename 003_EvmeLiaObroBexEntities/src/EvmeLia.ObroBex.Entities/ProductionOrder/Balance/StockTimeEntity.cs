using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.ProductionOrder.Balance
{
    [DataContract(Namespace = "http://schemas.vendor.example/StockTimeEntity/")]
    public class StockTimeEntity : BaseEntity
    {
        /// <summary>
        /// None of the three lists is created here, so each is null until assigned. All three hold
        /// the same element type, so only the list an item sits in tells total, raw material and
        /// finished good figures apart.
        /// </summary>
        private List<StockBatchTime> _totTime;
        private List<StockBatchTime> _rmTime;
        private List<StockBatchTime> _fgTime;

        /// <summary>
        /// Raccolta in una lista degli oggetti di tipo StockBatchTime
        /// </summary>
        [DataMember]
        public List<StockBatchTime> TotalTimeList
        {
            get { return _totTime; }
            set { _totTime = value; }
        }

        /// <summary>
        /// Raccolta in una lista degli oggetti di tipo StockBatchTime
        /// </summary>
        [DataMember]
        public List<StockBatchTime> RawMaterialTimeList
        {
            get { return _rmTime; }
            set { _rmTime = value; }
        }

        /// <summary>
        /// Raccolta in una lista degli oggetti di tipo StockBatchTime
        /// </summary>
        [DataMember]
        public List<StockBatchTime> FinishedGoodTimeList
        {
            get { return _fgTime; }
            set { _fgTime = value; }
        }

    } // end class StockTimeEntity
} // end namespace
