/*
 * Extends AbstractBatch with the shipment order, order row and row picking that a batch belongs
 * to, so one object carries the batch together with its whole shipment context. Each of the three
 * references starts as an empty instance.
 */
using System.Xml.Serialization;

using Evmelia.ObroBex.Entities.Common.ProductionOrder;

namespace Evmelia.ObroBex.Entities.Warehouse.Shipment
{
    public class ConfirmBatchShipped : AbstractBatch
    {
        #region Variables

        private ShipOrder _shipOrder;
        private ShipOrderRow _shipOrderRow;
        private ShipRowPicking _shipRowPicking;

        #endregion

        #region Properties

        public ShipOrder ShipOrder { get { return _shipOrder; } set { _shipOrder = value; } }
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

        /// <summary>
        /// All three references are created here, so the getters never return null unless a caller
        /// assigns null.
        /// </summary>
        public ConfirmBatchShipped() : base()
        {
            _shipOrder = new ShipOrder();
            _shipOrderRow = new ShipOrderRow();
            _shipRowPicking = new ShipRowPicking();
        }

        /// <summary>
        /// The new modifier hides an inherited member of the same name. This version is read-only
        /// and just returns FeatureGroup.
        /// </summary>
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
