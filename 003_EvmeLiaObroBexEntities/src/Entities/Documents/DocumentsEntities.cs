/*
 * Maps a document, by DocumentId, to some other entity given by its string id, its entity-type
 * enum value, a class name and an insertion date. The class is a plain property bag with no
 * validation, and it adds no Equals or hash logic of its own.
 */
using System;

namespace Evmelia.ObroBex.Entities.Documents {
    using ApplicationEnumsEnt = Evmelia.ObroBex.Entities.ApplicationEnums;
    /// <summary>
    /// Entity class for the DocEntityMapping table
    /// </summary>
    public class DocEntityMapping: BaseEntity {
        #region Fields
        /// <summary>
        /// The id is kept as a string, unlike the Guid DocumentId.
        /// </summary>
        string entityId;
        /// <summary>
        /// EntityName holds an EntityType enum value, not a text name.
        /// </summary>
        Evmelia.ObroBex.Entities.ApplicationEnums.EntityType entityName;
        string entityClass;
        Guid documentId;
        DateTime dateIns;
        #endregion

        #region Properties
        public string EntityId {
            get {
                return entityId;
            }
            set {
                entityId = value;
            }
        }
        public Evmelia.ObroBex.Entities.ApplicationEnums.EntityType EntityName {
            get {
                return entityName;
            }
            set {
                entityName = value;
            }
        }
        public string EntityClass {
            get {
                return entityClass;
            }
            set {
                entityClass = value;
            }
        }
        public Guid DocumentId {
            get {
                return documentId;
            }
            set {
                documentId = value;
            }
        }
        public DateTime DateIns {
            get {
                return dateIns;
            }
            set {
                dateIns = value;
            }
        }
        #endregion
    }
}
