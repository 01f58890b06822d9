/*
 * Two plain data holders with no behaviour of their own. FeatureGroupMapping links a FeatureGroup
 * to an entity name and class with a Default flag. RawFeature carries a feature's key, database
 * name and unparsed text as strings.
 */
using System.Xml.Serialization;

namespace Evmelia.ObroBex.Entities.Features {
    public class FeatureGroupMapping : BaseEntity {
        private FeatureGroup _ftrGroup;
        private bool _default;
        private string _entityName;
        private string _entityClass;
        public FeatureGroup FtrGroup {
            get { return _ftrGroup; }
            set { _ftrGroup = value; }
        }
        public bool Default {
            get { return _default; } 
            set { _default = value;}
        }
        public string EntityName {
            get { return _entityName; } 
            set { _entityName = value;}
        }
        public string EntityClass {
            get { return _entityClass; }
            set { _entityClass = value; }
        }

        public FeatureGroupMapping() { }
    }

    /// <summary>
    /// Feature in forma testuale grezza
    /// </summary>
    public class RawFeature : BaseEntity {
        
        /// <summary>
        /// private data
        /// </summary>
        private string _key;
        private string _dbName;
        /// <summary>
        /// Holds the text exactly as supplied; unlike Feature, no parsing or type checking happens
        /// here.
        /// </summary>
        private string _rawText;
        /// <summary>
        /// Identifica la Feature
        /// </summary>
        public string Key {
            get { return _key; }
            set { _key = value; }
        }
        /// <summary>
        /// Identifica la Feature
        /// </summary>
        public string DbName {
            get { return _dbName; }
            set { _dbName = value; }
        }
        /// <summary>
        /// Testo grezzo della Feature
        /// </summary>
        public string RawText {
            get { return _rawText; }
            set { _rawText = value; }
        }
        public RawFeature() { }
    }

}
