/*
 * Holds one production-order operation from the old side of the sync: order, operation code and
 * row, product, quantity with unit, work centre, status, branch, neighbouring operations, sequence
 * and a feature list. For ISyncComparable it is keyed by order plus operation. DoCompare defers to
 * the new-side SyncOperation, which receives this instance to compare against. CmpDateTime returns
 * the current time on each call rather than any stored value.
 */
using System;
using System.Xml.Serialization;
using Evmelia.ObroBex.Entities.Sync.Common;
using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;
using Evmelia.ObroBex.Entities.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Sync.OldObroBexSync
{
    [Serializable()]
    public class SyncOperation : BaseEntity, ISyncComparable
    {


        private string _po = string.Empty;
        private string _featureGroup = string.Empty;
        private string _operationType = string.Empty;
        private string _opr = string.Empty;
        private string _oprDescription = string.Empty;
        private string _oprMain = string.Empty;
        private UInt16 _oprRow = 0;
        private string _productCode = string.Empty;
        private Double _quantity = 0;
        /// <summary>
        /// With these defaults (unit None, status Ready, numeric fields zero, Uncompleted false) a
        /// freshly built operation reads as ready with no quantity.
        /// </summary>
        private UnitOfMeasure _quantityUM = Entities.ApplicationEnums.UnitOfMeasure.None;

        /// <summary>
        /// A new empty collection for each instance. The Features setter swaps in the caller's
        /// collection object itself.
        /// </summary>
        private EntityCollection<SyncFeature> _features = new EntityCollection<SyncFeature>();

        private string _workcenter = string.Empty;
        private OprStatus _status = Entities.ProductionOrder.ApplicationEnums.OprStatus.Ready;
        /// <summary>
        /// Stored as a Byte, so branch numbers are limited to 0 through 255.
        /// </summary>
        private Byte _branch = 0;
        private string _nextOpr = string.Empty;
        private string _prevOpr = string.Empty;
        /// <summary>
        /// Unsigned 32-bit, so it cannot hold negative values; it starts at 0.
        /// </summary>
        private UInt32 _sequence = 0;
        private bool _uncompleted = false;


        #region Public Properties
        public String Po
        {
            get { return _po; }
            set { _po = value; }
        }
        public String FeatureGroup
        {
            get { return _featureGroup; }
            set { _featureGroup = value; }
        }
        public String OperationType
        {
            get { return _operationType; }
            set { _operationType = value; }
        }
        public String Opr
        {
            get { return _opr; }
            set { _opr = value; }
        }
        public String OprDescription
        {
            get { return _oprDescription; }
            set { _oprDescription = value; }
        }
        public String OprMain
        {
            get { return _oprMain; }
            set { _oprMain = value; }
        }
        public UInt16 OprRow
        {
            get { return _oprRow; }
            set { _oprRow = value; }
        }
        public String ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }
        public Double Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        public Entities.ApplicationEnums.UnitOfMeasure QuantityUM
        {
            get { return _quantityUM; }
            set { _quantityUM = value; }
        }
        public String Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }
        public OprStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }
        public EntityCollection<SyncFeature> Features
        {
            get { return _features; }
            set { _features = value; }
        }
        public byte Branch
        {
            get { return _branch; }
            set { _branch = value; }
        }
        public string NextOpr
        {
            get { return _nextOpr; }
            set { _nextOpr = value; }
        }
        public string PrevOpr
        {
            get { return _prevOpr; }
            set { _prevOpr = value; }
        }
        public uint Sequence
        {
            get { return _sequence; }
            set { _sequence = value; }
        }
        public bool Uncompleted
        {
            get { return _uncompleted; }
            set { _uncompleted = value; }
        }
        #endregion Public Properties

        public string CmpId
        {
            // Plain string concatenation with no separator: Po "4500" and Opr "0010" give the key
            // "45000010".
            get { return _po + _opr; }
        }

        public System.DateTime CmpDateTime
        {
            get { return System.DateTime.Now; }
        }

        public bool DoCompare(ISyncComparable match, bool advModeEnabled, out string message)
        {
            bool result = false;
            message = string.Empty;
            // Only a new-side SyncOperation is compared; anything else returns false and an empty
            // message.
            if(match is Evmelia.ObroBex.Entities.Sync.NewObroBexSync.SyncOperation)
            {
                Evmelia.ObroBex.Entities.Sync.NewObroBexSync.SyncOperation nowOpr = (Evmelia.ObroBex.Entities.Sync.NewObroBexSync.SyncOperation)match;
                // The roles are swapped so the comparison runs in the new-side class with this
                // object as its argument. Its result and message are returned unchanged.
                result = nowOpr.DoCompare(this, advModeEnabled, out message);
            }
            return result;
        }


    }
}
