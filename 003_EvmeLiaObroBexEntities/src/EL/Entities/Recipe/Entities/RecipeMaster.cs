/*
 * Generic production recipe for a machine, with its id, name, description, workcenter, machine,
 * feature group and insert date. Each of these has a public column-name constant and a
 * FillerProperty attribute that links the property to its database column. The feature set has no
 * setter; it is assigned only through CreateFeatures or the copy constructor. ProductionOrder has
 * no column mapping, is left to callers to set, and is what RecipeConcrete's Po properties read.
 */
using System;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities.Base;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.Slitter;
using Evmelia.ObroBex.Entities.Base.Application;
using Evmelia.ObroBex.Entities.ProductionOrder.PO;

namespace Evmelia.ObroBex.Entities.Recipe
{
    /// <summary>
    /// Ricetta di produzione generica per la macchina di riferimento
    /// </summary>
    public class RecipeMaster<TFeatureCode> : BaseEntity
    {
        #region [Attributi/Proprieta']

        /// <summary>
        /// Null until CreateFeatures or a copying constructor assigns it. Derived classes can
        /// assign it directly because the field is protected.
        /// </summary>
        protected AbstractFeatures<TFeatureCode> _features=null;
        public virtual AbstractFeatures<TFeatureCode> Features { get { return _features; } }

        /// <summary>
        /// The column-name constants are public, so queries can use the same names the
        /// FillerProperty attributes refer to.
        /// </summary>
        public const string COLUMN_NAME_ID = "RCP_ID";
        private long _id;

        [DataMember]
        [FillerProperty(COLUMN_NAME_ID)]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public const string COLUMN_NAME_NAME = "RCP_NAME";
        private string _name;

        [DataMember]
        [FillerProperty(COLUMN_NAME_NAME)]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public const string COLUMN_NAME_DESCRIPTION = "RCP_DESCRIPTION";
        private string _description;

        [DataMember]
        [FillerProperty(COLUMN_NAME_DESCRIPTION)]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public const string COLUMN_NAME_WORKCENTER = "RCP_WORKCENTER";
        private string _workcenter;

        [DataMember]
        [FillerProperty(COLUMN_NAME_WORKCENTER)]
        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }

        public const string COLUMN_NAME_MACHINE = "RCP_MACHINE";
        private string _machine;

        [DataMember]
        [FillerProperty(COLUMN_NAME_MACHINE)]
        public string Machine
        {
            get { return _machine; }
            set { _machine = value; }
        }

        public const string COLUMN_NAME_FEATURE_GROUP = "RCP_FEATURE_GROUP";
        private string _featureGroup;

        [DataMember]
        [FillerProperty(COLUMN_NAME_FEATURE_GROUP)]
        public string FeatureGroup
        {
            get { return _featureGroup; }
            set { _featureGroup = value; }
        }

        public const string COLUMN_NAME_DATEINS = "RCP_DATE_INS";
        private DateTime _dateIns;

        [DataMember]
        [FillerProperty(COLUMN_NAME_DATEINS)]
        public DateTime DateIns
        {
            get { return _dateIns; }
            set { _dateIns = value; }
        }
        #endregion

        #region [Costruttori/Distruttori]

        /// <summary>
        /// Metodo che crea un'insieme di feature
        /// </summary>
        /// <param name="feat"></param>
        public void CreateFeatures(AbstractFeatures<TFeatureCode> feat)
        {
            // Stores the caller's feature set as it is, so the recipe and the caller refer to the
            // same object.
            _features = feat;
        }

        public RecipeMaster()
        {
        }

        /// <summary>
        /// Copies the header fields and wraps the source's Features in a new AbstractFeatures. The
        /// source's ProductionOrder is not carried over.
        /// </summary>
        public RecipeMaster(RecipeMaster<TFeatureCode> entity)
        {
            this._id = entity.Id;
            this._dateIns = entity.DateIns;
            this._featureGroup = entity.FeatureGroup;
            this._features = new AbstractFeatures<TFeatureCode>(entity.Features);
            this._machine = entity.Machine;
            this._name = entity.Name;
            this._description = entity.Description;
            this._workcenter = entity.Workcenter;
        }
        #endregion

        /// <summary>
        /// Not copied by the copy constructor and not linked to a column. The Po properties in
        /// RecipeConcrete return empty strings while it is null.
        /// </summary>
        public ProductionOrder.PO.ProductionOrder ProductionOrder { get; set; }
    }
}
