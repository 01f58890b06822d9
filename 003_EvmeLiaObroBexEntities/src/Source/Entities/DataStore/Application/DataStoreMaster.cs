/*
 * Describes one stored record of quality features for a workcenter, batch and production order,
 * and holds those features as an EntityCollection of DataStoreFeature. Optional links to a
 * ProductionOrder and a BatchField feed read-only properties. Each of these properties looks up a
 * single value by FeatureCode in the linked object's own Features collection. Every such property
 * checks its link first, so an unlinked record yields String.Empty or decimal.Zero instead of
 * throwing. RawFeatures turns the feature collection into a name-to-value dictionary, built anew
 * on each read.
 */
using System;
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.Features;

namespace Evmelia.ObroBex.Entities.DataStore.Application
{
    public class DataStoreMaster: BaseEntity
    {
        private long _id;
        private DateTime _insDate;
        private string _featureGroup;
        private string _wc;
        private string _entity;
        private string _batch;

        /// <summary>
        /// Po keeps the order number as text, while _productionOrder is a separate, optional
        /// object; nothing in this class keeps the two in step.
        /// </summary>
        private string _po;
        private ProductionOrder.PO.ProductionOrder _productionOrder;
        private ProductionOrder.CPT.BatchField _batchField;

        /// <summary>
        /// Stays null until assigned; while it is null, RawFeatures returns null rather than an
        /// empty dictionary.
        /// </summary>
        private EntityCollection<DataStoreFeature> _features;

        private string _opr;
        public string Opr
        {
            get
            {
                return _opr;
            }
            set
            {
                _opr = value;
            }
        }

        /// <summary>
        /// Assigning here leaves Po unchanged; PoProductCode and the other Po-prefixed properties
        /// read only this object.
        /// </summary>
        public ProductionOrder.PO.ProductionOrder ProductionOrder
        {
            get { return _productionOrder; }
            set { _productionOrder = value; }
        }

        public ProductionOrder.CPT.BatchField BatchField
        {
            get { return _batchField; }
            set { _batchField = value; }
        }
        
        /// <summary>
        /// The BatchField properties below read from BatchField.Features. With no BatchField set,
        /// the text ones return String.Empty and the numeric ones return decimal.Zero, so a zero
        /// width or thickness can also mean that no batch data is linked.
        /// </summary>
        public string BatchFieldQuality
        {
            get
            {
                if (BatchField != null)
                    return BatchField.Features.GetItemToString(FeatureCode.Quality);
                else
                    return String.Empty;
            }
        }
        public string BatchFieldQualityNote
        {
            get
            {
                if (BatchField != null)
                    return BatchField.Features.GetItemToString(FeatureCode.QualityNote);
                else
                    return String.Empty;
            }
        }
        public decimal BatchFieldWidth
        {
            get
            {
                if (BatchField != null)
                    return BatchField.Features.GetItemToDecimal(FeatureCode.Width);
                else
                    return decimal.Zero;
            }
        }
        public decimal BatchFieldThickness
        {
            get
            {
                if (BatchField != null)
                    return BatchField.Features.GetItemToDecimal(FeatureCode.Thickness);
                else
                    return decimal.Zero;
            }
        }

        /// <summary>
        /// The Po-prefixed properties below read from the linked ProductionOrder: product code and
        /// description directly, the rest by FeatureCode. All of them return String.Empty when no
        /// order is linked. Dimensions such as PoDiameter and PoThickness stay text here, unlike
        /// the decimal BatchField ones.
        /// </summary>
        public string PoProductCode
        {
            get
            {
                if (_productionOrder != null)
                    return _productionOrder.ProductCode;
                else
                    return String.Empty;
            }
        }
        
        public string PoProductDesc { 
            get
            {
                if (_productionOrder != null)
                    return _productionOrder.ProductDesc;
                else
                    return String.Empty;
            }
        }

        public string PoShape
        {
            get { 
                if (_productionOrder != null)
                    return _productionOrder.Features.GetItemToString(FeatureCode.Shape);
                else
                    return String.Empty;
            }
        }
        public string PoCustomerName
        {
            get
            {
                if (_productionOrder != null)
                    return _productionOrder.Features.GetItemToString(FeatureCode.CustomerName);
                else
                    return String.Empty;
            }
        }
        public string PoDiameter
        {
            get
            {
                if (_productionOrder != null)
                    return _productionOrder.Features.GetItemToString(FeatureCode.Diameter);
                else
                    return String.Empty;
            }
        }
        public string PoSide1
        {
            get
            {
                if (_productionOrder != null)
                    return _productionOrder.Features.GetItemToString(FeatureCode.Side1);
                else
                    return String.Empty;
            }
        }
        public string PoSide2
        {
            get
            {
                if (_productionOrder != null)
                    return _productionOrder.Features.GetItemToString(FeatureCode.Side2);
                else
                    return String.Empty;
            }
        }
        public string PoRadius
        {
            get
            {
                if (_productionOrder != null)
                    return _productionOrder.Features.GetItemToString(FeatureCode.Radius);
                else
                    return String.Empty;
            }
        }
        public string PoThickness
        {
            get
            {
                if (_productionOrder != null)
                    return _productionOrder.Features.GetItemToString(FeatureCode.Thickness);
                else
                    return String.Empty;
            }
        }
        public string PoLength
        {
            get
            {
                if (_productionOrder != null)
                    return _productionOrder.Features.GetItemToString(FeatureCode.Length);
                else
                    return String.Empty;
            }
        }

        /// <summary>
        /// Invece di ottenere le features, disponibili in Features, nel formato chiave,valore, ho fatto questo metodo 
        /// che restituisce un dizionario con le features dello scarto
        /// </summary>
        public virtual Dictionary<string, string> RawFeatures {
            get
            {
                if (_features != null)
                {
                    // A new dictionary is built on every read, so edits to it never reach
                    // Features, and each read costs a full pass. Dictionary.Add throws
                    // ArgumentException when two features share a Feature name, and
                    // ArgumentNullException when a Feature is null. For example, features A=1 and
                    // B=2 give {A:1, B:2}, and an empty collection gives an empty dictionary.
                    var _rawfeatures = new Dictionary<string, string>();
                    foreach (DataStoreFeature f in _features)
                    {
                        _rawfeatures.Add(f.Feature, f.Value);
                    }

                    return _rawfeatures;
                }
                else
                    return null;
            }
        }

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public DateTime InsDate
        {
            get { return _insDate; }
            set { _insDate = value; }
        }

        public string FeatureGroup
        {
            get { return _featureGroup; }
            set { _featureGroup = value; }
        }

        public string Workcenter
        {
            get { return _wc; }
            set { _wc = value; }
        }

        public string Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }

        public string Batch
        {
            get { return _batch; }
            set { _batch = value; }
        }

        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }

        /// <summary>
        /// Replacing the collection changes what RawFeatures returns on its next read; this setter
        /// does not set the items' own Master property.
        /// </summary>
        public EntityCollection<DataStoreFeature> Features
        {
            get { return _features; }
            set { _features = value; }
        }

        /// <summary>
        /// Leaves every field at its default: no features, no order and no batch field, so the
        /// derived properties return their empty values until the links are set.
        /// </summary>
        public DataStoreMaster()
        {
        }
    }
}
