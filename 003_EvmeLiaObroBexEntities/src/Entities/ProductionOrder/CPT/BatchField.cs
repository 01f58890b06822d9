/*
 * Describes a produced batch with its dimensions and bundle references, on top of the common batch
 * data. Batches are identified by BatchCode alone: Equals and GetHashCode both use it, so batches
 * with the same code count as equal in hashed collections. WarehouseQuantity picks weight, meters,
 * pieces or a declared quantity according to the linked product's unit of measure. The profiling
 * members expose the batch code and workcenter, and resolve the data provider's type and assembly
 * names from configuration on every read.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;

using Evmelia.ObroBex.Entities.Common.ProductionOrder;
using Evmelia.ObroBex.Entities.ProductionOrder.PO;
using Evmelia.ObroBex.Entities.ProductionOrder.Products;
using Evmelia.ObroBex.Entities.DataStore.Mill;
using Evmelia.ObroBex.Entities.Warehouse;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.Application;

namespace Evmelia.ObroBex.Entities.ProductionOrder.CPT
{
    public class BatchField : AbstractBatch, IScrappable, IWorkcenterProfilable
    {
        #region Constructors

        public BatchField()
        { }

        /// <summary>
        /// The base constructor copies the common batch data, then the six dimension and bundle
        /// fields are copied here. Bundle, PoOpr and the linked product are not copied, so a clone
        /// starts with Bundle and PoOpr unset and no linked product.
        /// </summary>
        public BatchField(BatchField copy)
            : base(copy) 
        {
            _lenght = copy.Lenght;
            _width = copy.Width;
            _thickness = copy.Thickness;
            _bundleNumber = copy.BundleNumber;
            _bundleId = copy.BundleId;
            _pckBndId = copy.PckBndId;
        }
        #endregion

        #region BaseEntity Overriding

        /// <summary>
        /// Crea un clone.
        /// </summary>
        public override BaseEntity CreateClone()
        {
            // Produces the copy through the copy constructor, with the same limits on what is
            // carried over.
            return new BatchField(this);
        }

        /// <summary>
        /// Equality depends only on BatchCode. Two batches with the same code but different
        /// dimensions are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool ret = false;

            if ( (obj != null) && (obj is BatchField) )
            {
                ret = ( ((BatchField)obj).BatchCode == BatchCode );
            }

            return ret;
        }

        public override int GetHashCode()
        {
            // Hashes the same single key that Equals compares, so equal batches get equal hash
            // codes.
            return this.BatchCode.GetHashCode();
        }

        public override bool Compare(BaseEntity match)
        {
            // Calls the base class Equals, not the BatchCode override above.
            return base.Equals(match);
        }

        #endregion

        #region Private fields
        private int _lenght;
        private decimal _width;
        private decimal _thickness;
        private int _bundleNumber;
        private Guid _bundleId;
        private int _pckBndId;
        #endregion

        #region Protected fields
        protected Operation _poOpr;
        /// <summary>
        /// Starts null, and the property has no setter, so only this class or a subclass can link a
        /// product.
        /// </summary>
        protected Product _productEntity = null;
        #endregion

        #region Properties

        #region implementazione del ProductionOrderStatus
        /// <summary>
        /// Riferimento al confirm dell'operazione prodotta.
        /// </summary>
        public virtual Operation PoOpr
        {
            get { return this._poOpr; }
            set { this._poOpr = value; }
        }
        #endregion

        #region implementazione del BatchStatus

        /// <summary>
        /// Product entity collegata.
        /// </summary>
        public virtual Product ProductEntity
        {
            get { return this._productEntity; }
        }

        /// <summary>
        /// Attributo contenente il percorso suggerito.
        /// </summary>
        public string SuggestedRoute
        {
            get
            {
                // Reads the suggested-route feature of the batch as text.
                return Features.GetItemToString(FeatureCode.SuggestedRoute);
            }
        }

        /// <summary>
        /// Quantità presente in magazzino
        /// </summary>
        public decimal WarehouseQuantity
        {
            get
            {
                // Weight is the starting value and is what comes back when no product is linked.
                decimal qty = this.Weight;

                if (ProductEntity != null)
                {
                    // The product's unit chooses which measure is returned. For example, a product
                    // measured in pieces with Pieces = 12 yields 12.
                    switch (ProductEntity.MeasUnit)
                    {
                        case UnitOfMeasure.Meters:
                            qty = this.Meters;
                            break;
                        case UnitOfMeasure.Pieces:
                            qty = Convert.ToDecimal(this.Pieces);
                            break;
                        case UnitOfMeasure.Kg:
                            qty = this.Weight;
                            break;
                        default:
                            // For any other unit, a positive declared Quantity in that same unit
                            // wins. For example, Quantity 5 in the product's unit gives 5, while
                            // Quantity 0 or a different unit falls back to Weight.
                            if ((Quantity > 0) && (QuantityUM == ProductEntity.MeasUnit))
                            {
                                qty = Quantity;
                            }
                            else
                            {
                                qty = Weight;
                            }
                            break;
                    }
                }
                
                return qty;
            }
        }
        #endregion

        #region Public properties

        public int Lenght
        {
            get
            {
                return _lenght;
            }
            set
            {
                _lenght = value;
            }
        }

        public decimal Thickness
        {
            get
            {
                return _thickness;
            }
            set
            {
                _thickness = value;
            }
        }

        public decimal Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }

        public int BundleNumber
        {
            get
            {
                return _bundleNumber;
            }
            set
            {
                _bundleNumber = value;
            }
        }

        public Guid BundleId
        {
            get
            {
                return _bundleId;
            }
            set
            {
                _bundleId = value;
            }
        }

        public int PckBndId
        {
            get
            {
                return _pckBndId;
            }
            set
            {
                _pckBndId = value;
            }
        }

        public virtual TubeBundle Bundle
        {
            get;
            set;
        }

        #endregion

        #region IWorkcenterProfilable interface
        public object Name1
        {
            // Only the first profiling name is used, and it carries the batch code; the other
            // three are always null.
            get { return BatchCode; }
        }

        public object Name2
        {
            get { return null; }
        }

        public object Name3
        {
            get { return null; }
        }

        public object Name4
        {
            get { return null; }
        }

        /// <summary>
        /// Nome dell'assembly del provider.
        /// </summary>
        public string ProviderAssemblyName
        {
            get
            {
                string ret = String.Empty;
                // Both the Providers section and the Database setting are read again on every
                // access.
                NameValueCollection providers = (NameValueCollection)ConfigurationManager.GetSection("Providers");
                string database = ConfigurationManager.AppSettings["Database"];

                try
                {
                    // Expects the BatchFieldProvider entry as "type, assembly" and returns the
                    // trimmed text after the first comma; for example "A.B, C" gives "C". A
                    // missing section, missing key or missing comma throws and falls to the catch.
                    ret = providers["BatchFieldProvider"].Split(new char[] { ',' })[1].Trim();
                }
                catch
                {
                    // The fallback assembly name is the data namespace followed by the Database
                    // setting. If that setting is absent, the formatted text ends with the dot.
                    ret = String.Format("Evmelia.ObroBex.Data.{0}", database);
                }

                return ret;
            }
        }

        /// <summary>
        /// Nome del Type del provider.
        /// </summary>
        public string ProviderTypeName
        {
            get
            {
                string ret = String.Empty;
                NameValueCollection providers = (NameValueCollection)ConfigurationManager.GetSection("Providers");
                string database = ConfigurationManager.AppSettings["Database"];

                try
                {
                    // Takes the trimmed text before the first comma of the same entry as the type
                    // name.
                    ret = providers["BatchFieldProvider"].Split(new char[] { ',' })[0].Trim();
                }
                catch
                {
                    // The fallback is a full type name under the assembly that
                    // ProviderAssemblyName falls back to.
                    ret = String.Format("Evmelia.ObroBex.Data.{0}.ProductionOrder.CPT.BatchFieldProvider", database);
                }

                return ret;
            }
        }

        /// <summary>
        /// Tipologia di entità.
        /// </summary>
        public EntityType TypeOfEntity
        {
            get { return EntityType.Batch; }
        }

        /// <summary>
        /// Nome del centro di lavoro di destinazione per la proflatura manuale
        /// </summary>
        public string OwnerName
        {
            get
            {
                // Returns the workcenter inherited from the batch base.
                return this.Workcenter;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        #endregion
        #endregion
    }
}
