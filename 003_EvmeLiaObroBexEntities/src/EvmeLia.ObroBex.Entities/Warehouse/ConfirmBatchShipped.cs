using System.Xml.Serialization;

using Evmelia.ObroBex.Entities.Common.ProductionOrder;

namespace Evmelia.ObroBex.Entities.Warehouse.Shipment
{
    public class ConfirmBatchShipped : AbstractBatch
    {
        #region Variables

        private ShipOrder _sh;
        private ShipOrderRow _shipOrderRow;
        private ShipRowPicking _shipRowPicking;

        #endregion

        #region Properties

        public ShipOrder ShipOrder { get { return _sh; } set { _sh = value; } }
        public ShipOrderRow ShipOrderRow { get { return _shipOrderRow; } set { _shipOrderRow = value; } }

        public ShipRowPicking ShipRowPicking
        {
            get
            {
                return _shipRowPicking;
            }
            set
            {
                _shipRowPicking = value;
            }
        }
        #endregion

        #region Constructors

        public ConfirmBatchShipped() : base()
        {
            _sh = new ShipOrder();
            _shipOrderRow = new ShipOrderRow();
            _shipRowPicking = new ShipRowPicking();
        }

        public new string FeaturesGroup
        {
            get { return FeatureGroup; }

        }

        public override Features.AbstractFeatures<Features.FeatureCode> Features
        {
            get
            {
                return base.Features;
            }
        }
        #endregion
    }
}
