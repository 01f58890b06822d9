/*
 * Adds a Lenght value to a workcenter monthly balance, so one record holds the quantities for a
 * single length. The copy constructor takes everything from a workcenter balance except the nested
 * lists, leaving Lenght at zero to be set afterwards.
 */
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.ProductionOrder.CPT
{
    [DataContract(Namespace = "http://schemas.evmelia.example/BalanceYM_WL/")]
    public class BalanceYM_WL : BalanceYM_W
    {
        /// <summary>
        /// Defaults to 0 until set, including after the copy constructor.
        /// </summary>
        private decimal _lenght;
        
        [DataMemberAttribute()]
        public decimal Lenght
        {
            get { return _lenght; }
            set { _lenght = value; }
        }

        /// <summary>
        /// Progetto di costruzione  della classe vuota
        /// </summary>
        public BalanceYM_WL()
        {
        }

        /// <summary>
        /// Costruttore a partire da un entità parent
        /// </summary>
        /// <param name="entity"></param>
        public BalanceYM_WL(BalanceYM_W entity)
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
