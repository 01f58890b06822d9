/*
 * Maps two ENF_ columns: its own Id, held as a long, and IdEntity, held as an int, the same type
 * as Entity.Id.
 */
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Base.Application
{
    public class EntityConcrete:BaseEntity
    {
        #region columns

        public const string COLUMN_ID = "ENF_ID";
        [DataMember]
        [FillerProperty(COLUMN_ID)]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private long _id;


        public const string COLUMN_ENTITY_ID = "ENF_EX_ENTITY_ID";
        [DataMember]
        [FillerProperty(COLUMN_ENTITY_ID)]
        public int IdEntity
        {
            get { return _idEntity; }
            set { _idEntity = value; }
        }
        private int _idEntity;

        #endregion
    }
}
