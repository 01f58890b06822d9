/*
 * Holds one monthly balance for a workcenter as a data contract, extending the base balance with a
 * workcenter name and three lists of finer balances (WD, WT, WL). Each of those list types derives
 * from this class, so a nested item can itself carry a workcenter and lists. The copy constructor
 * moves the period and quantities from a plain base balance. It leaves the workcenter and lists
 * empty for the caller to fill.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.ProductionOrder.CPT
{
    [DataContract(Namespace = "http://schemas.evmelia.example/BalanceYM_W/")]
    public class BalanceYM_W : BalanceYM
    {
        private string _workcenter;
        /// <summary>
        /// The three lists stay null until assigned; neither constructor creates them.
        /// </summary>
        private IList<BalanceYM_WD> _balanceYM_WD;
        private IList<BalanceYM_WT> _balanceYM_WT;
        private IList<BalanceYM_WL> _balanceYM_WL;
        
        [DataMemberAttribute()]
        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }

        [DataMemberAttribute()]
        public IList<BalanceYM_WD> BalanceYM_WD
        {
            get { return _balanceYM_WD; }
            set { _balanceYM_WD = value; }
        }

        [DataMemberAttribute()]
        public IList<BalanceYM_WT> BalanceYM_WT
        {
            get { return _balanceYM_WT; }
            set { _balanceYM_WT = value; }
        }

        [DataMemberAttribute()]
        public IList<BalanceYM_WL> BalanceYM_WL
        {
            get { return _balanceYM_WL; }
            set { _balanceYM_WL = value; }
        }

        /// <summary>
        /// Progetto di costruzione  della classe vuota
        /// </summary>
        public BalanceYM_W()
        {
        }

        /// <summary>
        /// Costruttore a partire da un entità parent
        /// </summary>
        /// <param name="entity"></param>
        public BalanceYM_W(BalanceYM entity)
        {
            // Copies the period and the twelve quantity values (consumed, produced and scrap, each
            // as bundles, meters, pieces and weight). Workcenter and the three lists stay null. A
            // null entity throws NullReferenceException.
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
