/*
 * Adds a Thickness to a plain monthly balance, with no workcenter. It derives from the base
 * balance directly rather than from the workcenter variant. The copy constructor takes the period
 * and quantities and leaves Thickness at zero.
 */
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.ProductionOrder.CPT
{
    [DataContract(Namespace = "http://schemas.evmelia.example/BalanceYM_Thickness/")]
    public class BalanceYM_Thickness : BalanceYM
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
        public BalanceYM_Thickness()
        {
        }

        /// <summary>
        /// Costruttore a partire da un entità parent
        /// </summary>
        /// <param name="entity"></param>
        public BalanceYM_Thickness(BalanceYM entity)
        {
            // Copies the period and the twelve quantity values. This type has no Workcenter to
            // copy.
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
            Month = entity.Month;
            Year = entity.Year;
        }
    }
}
