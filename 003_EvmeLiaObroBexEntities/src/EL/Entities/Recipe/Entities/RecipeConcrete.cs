/*
 * Builds an actual recipe instance from a RecipeMapping. It copies the mapping's header fields and
 * builds both a feature set and a concrete feature set from the mapping's features. IsCompliant
 * checks the concrete features, and the Po-prefixed properties read product and shape values from
 * the ProductionOrder inherited from RecipeMaster. Each Po value becomes an empty string when no
 * order is set. The parameterless constructor leaves both feature sets null.
 */
using System;
using Evmelia.ObroBex.Entities.Base.Features;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.Recipe.ApplicationEnums;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities.Base.Application;

namespace Evmelia.ObroBex.Entities.Recipe
{
    /// <summary>
    /// Entita' concreta della ricetta
    /// </summary>
    public class RecipeConcrete<TFeatureCode> : RecipeMapping<TFeatureCode>
    {
        #region [Attributi/Proprieta']

        /// <summary>
        /// Id of the RecipeMaster version this concrete recipe refers to. Neither constructor sets
        /// it, so it must be assigned separately.
        /// </summary>
        private long _idRecipeMaster;
        /// <summary>
        /// Identificativo della versione di riferimento
        /// </summary>
        [DataMember]
        public long IdRecipeMaster
        {
            get { return _idRecipeMaster; }
            set { _idRecipeMaster = value; }
        }

        private DateTime _dateMod;
        /// <summary>
        /// Data di riferimento della ricetta
        /// </summary>
        [DataMember]
        public DateTime DateMod
        {
            get { return _dateMod; }
            set { _dateMod = value; }
        }

        private string _po;
        /// <summary>
        /// po di riferimento
        /// </summary>
        [DataMember]
        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }

        private string _opr;
        /// <summary>
        /// operazione di riferimento
        /// </summary>
        [DataMember]
        public string Opr
        {
            get { return _opr; }
            set { _opr = value; }
        }

        /// <summary>
        /// Remains null when the parameterless constructor is used. IsCompliant then treats the
        /// recipe as compliant.
        /// </summary>
        protected AbstractFeaturesConcrete<TFeatureCode> _featuresConcrete = null;
        public virtual AbstractFeaturesConcrete<TFeatureCode> FeaturesConcrete { get { return _featuresConcrete; } }

        /// <summary>
        /// Holds the last result computed by IsCompliant. The getter writes it on each read.
        /// </summary>
        private bool _isCompliant;

        #endregion

        #region [Costruttori/Distruttori]

        /// <summary>
        /// Copies only DateIns, EntityType, FeatureGroup, Machine, Name and Workcenter from the
        /// mapping. Id, Description, IdRecipeMapping, Entity and ProductionOrder are left at their
        /// defaults, and both feature sets are built from the mapping's Features.
        /// </summary>
        public RecipeConcrete(RecipeMapping<TFeatureCode> recipeMapping)
        {
            this._features = new AbstractFeatures<TFeatureCode>(recipeMapping.Features);
            this._featuresConcrete = new AbstractFeaturesConcrete<TFeatureCode>();
            // The concrete set is filled from the same mapping features that the ordinary feature
            // set is built from, so the two sets start from the same items.
            this._featuresConcrete.SetItems(recipeMapping.Features);
            this.DateIns = recipeMapping.DateIns;
            this.EntityType = recipeMapping.EntityType;
            this.FeatureGroup = recipeMapping.FeatureGroup;
            this.Machine = recipeMapping.Machine;
            this.Name = recipeMapping.Name;
            this.Workcenter = recipeMapping.Workcenter;
        }

        public RecipeConcrete()
        {
        }

        #endregion

        #region [Metodi pubblici]

        private void SetInheritAttributes(string propertyName, string dbColumnName)
        {
            Type t = this.GetType();

            System.Reflection.FieldInfo f = t.GetField(propertyName);

            FillerPropertyAttribute d = (FillerPropertyAttribute)Attribute.GetCustomAttribute(f, Type.GetType("FillerPropertyAttribute"));
            d.ColumnDbName = dbColumnName;
        }

        /// <summary>
        /// Returns true when there are no concrete features or when every one is compliant; the
        /// empty case also returns true. Each element is cast to
        /// FeatureConcrete&lt;TFeatureCode&gt; as it is enumerated.
        /// </summary>
        public bool IsCompliant
        {
            get
            {
                _isCompliant = true;

                if (this.FeaturesConcrete != null)
                {
                    foreach (FeatureConcrete<TFeatureCode> f in this.FeaturesConcrete)
                    {
                        // The first non-compliant feature decides the result, so the loop stops
                        // there without checking the rest.
                        if (!f.IsCompliant)
                        {
                            _isCompliant = false;
                            break;
                        }
                    }
                }
                return _isCompliant;
            }
        }

        #endregion

        #region [Proprieta' PO]

            /// <summary>
            /// Comes from the production order itself rather than from its feature set. The Po
            /// properties below each return string.Empty when ProductionOrder is null.
            /// </summary>
            public string PoProductCode
            {
                get
                {
                    if (this.ProductionOrder != null)
                        return this.ProductionOrder.ProductCode;
                    else
                        return string.Empty;
                }
            }

            public string PoProductDesc
            {
                get
                {
                    if (this.ProductionOrder != null)
                        return this.ProductionOrder.ProductDesc;
                    else
                        return string.Empty;
                }
            }

            public string PoShape
            {
                get
                {
                    // This property and the ones after it look up a single FeatureCode in the
                    // order's feature set and return it as text through GetItemToString.
                    if (this.ProductionOrder != null)
                        return this.ProductionOrder.Features.GetItemToString(FeatureCode.Shape);
                    else
                        return string.Empty;
                }
            }

            public string PoCustomerName
            {
                get
                {
                    if (this.ProductionOrder != null)
                        return this.ProductionOrder.Features.GetItemToString(FeatureCode.CustomerName);
                    else
                        return string.Empty;
                }
            }

            public string PoDiameter
            {
                get
                {
                    if (this.ProductionOrder != null)
                        return this.ProductionOrder.Features.GetItemToString(FeatureCode.Diameter);
                    else
                        return string.Empty;
                }
            }

            public string PoSide2
            {
                get
                {
                    if (this.ProductionOrder != null)
                        return this.ProductionOrder.Features.GetItemToString(FeatureCode.Side2);
                    else
                        return string.Empty;
                }
            }

            public string PoSide1
            {
                get
                {
                    if (this.ProductionOrder != null)
                        return this.ProductionOrder.Features.GetItemToString(FeatureCode.Side1);
                    else
                        return string.Empty;
                }
            }

            public string PoRadius
            {
                get
                {
                    if (this.ProductionOrder != null)
                        return this.ProductionOrder.Features.GetItemToString(FeatureCode.Radius);
                    else
                        return string.Empty;
                }
            }

            public string PoThickness
            {
                get
                {
                    if (this.ProductionOrder != null)
                        return this.ProductionOrder.Features.GetItemToString(FeatureCode.Thickness);
                    else
                        return string.Empty;
                }
            }

            public string PoLength
            {
                get
                {
                    if (this.ProductionOrder != null)
                        return this.ProductionOrder.Features.GetItemToString(FeatureCode.Length);
                    else
                        return string.Empty;
                }
            }
            #endregion
        }
}
