/*
 * Adds a Diameter to a workcenter monthly balance, so one record holds the quantities for a single
 * diameter. The copy constructor takes everything from a workcenter balance except the nested
 * lists, leaving Diameter at zero to be set afterwards.
 */
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.ProductionOrder.CPT
{
    [DataContract(Namespace = "http://schemas.evmelia.example/BalanceYM_WD/")]
    public class BalanceYM_WD : BalanceYM_W
    {
        /// <summary>
        /// Defaults to 0 until set, including after the copy constructor.
        /// </summary>
        private decimal _diameter;
        
        [DataMemberAttribute()]
        public decimal Diameter
        {
            get { return _diameter; }
            set { _diameter = value; }
        }

        /// <summary>
        /// Progetto di costruzione  della classe vuota
        /// </summary>
        public BalanceYM_WD()
        {
        }

        /// <summary>
        /// Costruttore a partire da un entità parent
        /// </summary>
        /// <param name="entity"></param>
        public BalanceYM_WD(BalanceYM_W entity)
        {
            // Copies the period, the twelve quantity values and Workcenter. The parent's three
            // nested lists are not copied, so the new record's lists stay null and it does not
            // point back to its parent.
            ConsumedBundles = entity.ConsumedBundles;
            ConsumedMeters = entity.ConsumedMeters;
            ConsumedPieces = entity.ConsumedPieces;
            ConsumedWeight = entity.ConsumedWeight;
            ProducedBundles = entity.ProducedBundles;
            ProducedMeters = entity.ProducedMeters;
            ProducedPieces = entity.ProducedPieces;
            ProducedWeight = entity.ProducedWeight;
            ScrapBundles = entity.ScrapBundles;
            ScrapMeters = entity.ScrapMeters;
            ScrapPieces = entity.ScrapPieces;
            ScrapWeight = entity.ScrapWeight;
            Workcenter = entity.Workcenter;
            Month = entity.Month;
            Year = entity.Year;
        }
    }
}
