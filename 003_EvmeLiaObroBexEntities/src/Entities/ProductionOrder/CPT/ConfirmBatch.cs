/*
 * Represents one production confirmation, wrapping a single BatchField and the consume batches it
 * was made from. Most product, quantity and feature properties read from or write to the wrapped
 * batch. The batch must therefore be set, through the two-argument constructor or Batch, before
 * they are used; otherwise they throw NullReferenceException. Identity and hashing rest on
 * ConfirmId alone. The Features property hands out the batch's own feature collection, so features
 * written through either object reach the same data.
 */
using System;
using System.Xml.Serialization;

using Evmelia.ObroBex.Entities.Common.ProductionOrder;
using Evmelia.ObroBex.Entities.ProductionOrder.PO;
using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.ProductionOrder.Melrato;
using Evmelia.ObroBex.Entities.List;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.Warehouse;
using Evmelia.ObroBex.Entities.Application;

namespace Evmelia.ObroBex.Entities.ProductionOrder.CPT
{
    public class ConfirmBatch : BaseFeaturableEntity, IWorkcenterProfilable
    {
        #region Private fields

        private Guid _confirmId;
        /// <summary>
        /// Kept as a byte, so it holds values from 0 to 255.
        /// </summary>
        private byte _lot;
        
        #endregion

        #region Protected fields
        /// <summary>
        /// Every new confirmation starts as New until Status is set.
        /// </summary>
        private ConfirmStatus _status = ConfirmStatus.New;
        protected BatchField _batch;
        protected EntityCollection<ConsumeBatch> _originBatches;
        #endregion

        #region Public Properties
        
        /// <summary>
        ///  Stato della conferma.
        /// </summary>
        protected Nullable<BatchStates> _state = null;
        /// <summary>
        /// Reading an unset state returns FREE, but the stored value stays null until it is
        /// assigned.
        /// </summary>
        public virtual BatchStates State
        {
            get { return this._state ?? BatchStates.FREE; }
            set { this._state = value; }
        }

        /// <summary>
        /// Try to get the associated consume batches, or return
        /// null otherwise.
        /// </summary>
        public virtual EntityCollection<ConsumeBatch> OriginBatches
        {
            // Stays null until AddOriginBatch or AddOriginBatches assigns a collection.
            get { return this._originBatches; }
        }

        /// <summary>
        /// Try to get the first associated batch, or initializes
        /// a default one.
        /// </summary>
        public ConsumeBatch FirtsOriginBatches
        {
            get
            {
                // With no origin batches this returns a fresh empty ConsumeBatch on each call.
                // That object is not stored, so changes made to it are lost.
                if( this.OriginBatches != null && this.OriginBatches.Count > 0 ) {
                    return this.OriginBatches[0];
                } else {
                    return new ConsumeBatch();
                }
            }
        }

        /// <summary>
        /// Lotto collegato al confirm.
        /// </summary>
        public virtual BatchField Batch
        {
            get { return this._batch; }
            set { this._batch = value; }
        }

        /// <summary>
        /// Identificativo unico del confirm.
        /// </summary>
        public Guid ConfirmId
        {
            get { return this._confirmId; }
            set { this._confirmId = value; }
        }

        /// <summary>
        /// Stato del confirm.
        /// </summary>
        public ConfirmStatus Status
        {
            get { return this._status; }
            set { this._status = value; }
        }

        /// <summary>
        /// Codice del lotto confermato.
        /// </summary>
        public String BatchCode
        {
            // This and the following product properties read straight from the wrapped batch, with
            // no null check.
            get { return this._batch.BatchCode; }
        }

        /// <summary>
        /// Gruppo del prodotto di confirm.
        /// </summary>
        public String ProductGroup
        {
            get { return this._batch.ProductGroup; }
        }

        /// <summary>
        /// Prodotto di confirm.
        /// </summary>
        public String ProductCode
        {
            get { return this._batch.ProductCode; }
        }


        /// <summary>
        /// Prodotto di confirm.
        /// </summary>
        public String ProductVersion
        {
            get
            {
                return this._batch.ProductVersion;
            }
        }

        /// <summary>
        /// Prodotto di confirm.
        /// </summary>
        public String ProductDesc
        {
            get
            {
                return this._batch.ProductDesc;
            }
        }

        /// <summary>
        /// Quantità confermata.
        /// </summary>
        public decimal Quantity
        {
            // The confirmed quantity is always the batch weight, which is why QuantityUM is fixed
            // to Kg.
            get { return this._batch.Weight; }
        }

        /// <summary>
        /// Unità di misura della quantità confermata.
        /// </summary>
        public UnitOfMeasure QuantityUM
        {
            get { return UnitOfMeasure.Kg; }
        }

        /// <summary>
        /// Posizione nello storico dell'ordine di produzione.
        /// </summary>
        public byte Lot
        {
            get { return this._lot; }
            set { this._lot = value; }
        }

        /// <summary>
        /// Codice e descrizione della difettosità.
        /// </summary>
        public String Fault
        {
            get 
            {
                // Returns only the description of the Fault feature, although SetFault stores both
                // a code and a description.
                Feature<FeatureCode> ftr = _batch.Features.GetItem(FeatureCode.Fault);
                return ftr.DataValueDesc;
            }
        }

        /// <summary>
        /// Nota aggiuntiva sulla confermata.
        /// </summary>
        public String Note
        {
            get 
            {
                return this._batch.Features.GetItemToString(FeatureCode.Note);
            }
            set 
            {
                // Writes the note into the batch features, exactly as SetNote does.
                this._batch.Features.SetItem(FeatureCode.Note, value);
            }
        }

        public void SetNote(String note)
        {
            this._batch.Features.SetItem(FeatureCode.Note, note);
        }

        /// <summary>
        /// Magazzino del confirm.
        /// </summary>
        public String Warehouse
        {
            get
            {
                return this._batch.Features.GetItemToString(FeatureCode.Warehouse);
            }
            
        }

        /// <summary>
        /// Ubicazione del confirm.
        /// </summary>
        public String Location
        {
            get
            {
                return this._batch.Features.GetItemToString(FeatureCode.Location);
            }
            
        }

        /// <summary>
        /// Setta la lista dei difetti.
        /// </summary>
        /// <param name="value"></param>
        public void SetFault(SimpleDoubleList value)
        {
            // Stores the code and description of the list item under the Fault feature of the
            // batch.
            this._batch.Features.SetItem(FeatureCode.Fault, value.Code, value.Description);
        }

        /// <summary>
        /// Attributo contenente il percorso suggerito.
        /// </summary>
        public String RouteSuggested
        {
            get
            {
                return this._batch.Features.GetItemToString(FeatureCode.SuggestedRoute);
            }
        }

        #endregion
        
        #region Public methods

        /// <summary>
        /// Costruttore semplice.
        /// </summary>
        public ConfirmBatch()
        {}

        /// <summary>
        /// Costruttore.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="btc"></param>
        public ConfirmBatch(Guid id, BatchField btc)
        {
            this._confirmId = id;
            this._batch = btc;
        }

        /// <summary>
        /// Serve per aggiungere per ogni prodotto di confirm
        /// i relativi prodotti consumati utilizzati per la
        /// generazione di questa produzione
        /// </summary>
        /// <param name="orgbth"></param>
        public void AddOriginBatch(ConsumeBatch orgbth)
        {
            // The first call creates the collection and adds without checking. Later calls scan
            // for the same ConsumeId and do nothing on a match. For example, adding ids A, B, A
            // leaves A and B.
            if (_originBatches == null)
            {
                _originBatches = new EntityCollection<ConsumeBatch>();
            }
            else
            {
                for (int i = 0; i < _originBatches.Count; i++)
                    if (orgbth.ConsumeId == _originBatches[i].ConsumeId)
                        return;
            }
            _originBatches.Add(orgbth);
        }

        public void AddOriginBatches(EntityCollection<ConsumeBatch> orgBatches)
        {
            // Replaces the collection with the caller's own reference, without copying or checking
            // for duplicates. Later AddOriginBatch calls add into that same collection, and
            // passing null resets it so the next add creates a new one.
            this._originBatches = orgBatches;
        }
        #endregion


        /// <summary>
        /// Writes the item's product identity into the batch, along with its warehouse and location
        /// as features. These later come back through ProductCode, Warehouse and Location.
        /// </summary>
        public void SetProductWarehouseLocation(ItemCode item)
        {
            this._batch.ProductGroup = item.ProductGroup;
            this._batch.ProductCode = item.ProductCode;
            this._batch.ProductDesc = item.ProductDescription;
            this._batch.ProductVersion = item.ProductVersion;
            this._batch.Features.SetItem(FeatureCode.Warehouse, item.Warehouse);
            this._batch.Features.SetItem(FeatureCode.Location, item.Location);
        }

        #region BaseEntity Overriding

        public override AbstractFeatures<FeatureCode> Features
        {
            get
            {
                // Each read assigns the batch's feature collection to the base property first, so
                // both objects share one collection. With no batch, whatever the base property
                // last held is returned.
                if (Batch != null) base.Features = Batch.Features;
                return base.Features;
            }
            // Assigned values are ignored; the features always come from the batch.
            set { }
        }

        public override string FeatureGroup
        {
            get
            {
                // Returns null when no batch is set. Assigned values are ignored.
                if (Batch != null) return Batch.FeatureGroup; else return null;
            }
            set {}
        }

        public String FeaturesGroup
        {
            get
            {
                // Gives the same value as FeatureGroup, as a read-only property.
                if ( Batch != null ) return Batch.FeatureGroup; else return null;
            }
        }

        #region IWorkcenterProfilable interface

        public String OwnerName
        {
            get
            {
                // The profiling owner is the workcenter of the wrapped batch.
                return this._batch.Workcenter;
            }
            set
            {
                throw new NotImplementedException();
            }
        }
        #endregion
        
        public override bool Equals(object obj)
        {
            bool ret = false;

            if ( (obj != null) && (obj is ConfirmBatch) )
            {
                // Equality depends only on ConfirmId, so two confirmations of the same batch with
                // different ids are not equal.
                ret = ( ((ConfirmBatch)obj).ConfirmId == this._confirmId );
            }

            return ret;
        }

        public override int GetHashCode()
        {
            return this.ConfirmId.GetHashCode();
        }

        public override bool Compare(BaseEntity match)
        {
            // Uses the ConfirmId-based Equals of this class.
            return Equals(match);
        }
        #endregion
    }
}
