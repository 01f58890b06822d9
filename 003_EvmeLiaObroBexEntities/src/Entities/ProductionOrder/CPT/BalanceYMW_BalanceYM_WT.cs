/*
 * Adds a Thickness to a workcenter monthly balance, so one record holds the quantities for a
 * single thickness. The copy constructor takes everything from a workcenter balance except the
 * nested lists, leaving Thickness at zero to be set afterwards.
 */
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.ProductionOrder.CPT
{
    [DataContract(Namespace = "http://schemas.evmelia.example/BalanceYM_WT/")]
    public class BalanceYM_WT : BalanceYM_W
    {
        /// <summary>
        /// Defaults to 0 until set, including after the copy constructor.
        /// </summary>
        private decimal _thickness;
        
        [DataMemberAttribute()]
        public decimal Thickness
        {
            get { return _thickness; }
            set { _thickness = value; }
        }

        /// <summary>
        /// Progetto di costruzione  della classe vuota
        /// </summary>
        public BalanceYM_WT()
        {
        }

        /// <summary>
        /// Costruttore a partire da un entità parent
        /// </summary>
        /// <param name="entity"></param>
        public BalanceYM_WT(BalanceYM_W entity)
        {
            // Copies the period, the twelve quantity values and Workcenter. The parent's nested
            // lists are not copied, so this record's own lists stay null.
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
