/*
 * Flattens one consumed batch into plain fields for display or binding: batch code, Po, heat,
 * steel mill, lot number, weight and pieces.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.CPT
{
    public class BatchAdapter : BaseEntity
    {
        /// <summary>
        /// Reads every value once from cons.Batch, so later changes to the batch are not seen here.
        /// A null cons or Batch throws NullReferenceException. Heat, steel mill and lot number come
        /// from the batch's feature list by code and replace the empty-string defaults with
        /// whatever that lookup returns.
        /// </summary>
        public BatchAdapter(ConsumeBatch cons)
        {
            _batch = cons.Batch.BatchCode;
            _heat =
                cons.Batch.Features.GetItemToString(Features.FeatureCode.Heat);
            _po = cons.Batch.Po;
            _steelmill =
                cons.Batch.Features.GetItemToString(
                    Features.FeatureCode.SteelMill);
            _lotNo = cons.Batch.Features.GetItemToString(Features.FeatureCode.LotNo);
            _weight = System.Convert.ToDouble(cons.Batch.Weight);
            _pieces = cons.Batch.Pieces;
        }

        private string _batch = string.Empty;
        public string Batch
        {
            get { return _batch; }
            set { _batch = value; }
        }

        private string _heat = string.Empty;
        public string Heat
        {
            get { return _heat; }
            set { _heat = value; }
        }

        private string _po = string.Empty;
        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }

        private string _steelmill = string.Empty;
        public string Steelmill
        {
            get { return _steelmill; }
            set { _steelmill = value; }
        }

        private string _lotNo = string.Empty;
        public string LotNo
        {
            get { return _lotNo; }
            set { _lotNo = value; }
        }

        private double _weight = 0.0;
        public double Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        private ushort _pieces = 0;
        public ushort Pieces
        {
            get { return _pieces; }
            set { _pieces = value; }
        }
    }
}
