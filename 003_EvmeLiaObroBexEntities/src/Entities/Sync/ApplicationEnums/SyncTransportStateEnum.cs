/*
 * Turns SyncTransportState values into the Int16 codes stored in the database: SKIPPED is -2,
 * ERROR is -1, NEW is 0 and OK is 1. There is no reverse mapping here.
 */
using System;

namespace Evmelia.ObroBex.Entities.Sync.ApplicationEnums
{
    public class SyncTransportStateEnum
    {
        public static Int16 SyncTransportStateEnumEnumToDb(SyncTransportState value)
        {
            switch (value)
            {
                case SyncTransportState.SKIPPED:
                    return -2;
                
                case SyncTransportState.ERROR:
                    return -1;
                
                case SyncTransportState.NEW:
                    return 0;
                
                case SyncTransportState.OK:
                    return 1;
                
                // Any other value is stored as -1, the same code as ERROR.
                default:
                    return -1;
            }
        }
    }
}
