/*
 * Maps a DocumentPermissionType to the byte stored in the database. Only the enum-to-byte
 * direction exists here.
 */
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Documents.ApplicationEnums
{
    public static class DocumentPermissionTypeEnum
    {
        #region db values constants

        private const byte DB_DOC_PERMISSION_USER                  = 0; 
        private const byte DB_DOC_PERMISSION_GROUP                 = 1; 

        #endregion
        public static byte DocumentPermissionsTypeEnumToDb(DocumentPermissionType value)
        {
            switch (value)
            {
                case DocumentPermissionType.User: return DB_DOC_PERMISSION_USER;
                case DocumentPermissionType.Group: return DB_DOC_PERMISSION_GROUP;
                
            }
            // Any value other than User or Group, including undefined casts, is stored as the user
            // byte.
            return DB_DOC_PERMISSION_USER;
        }
    }
}
