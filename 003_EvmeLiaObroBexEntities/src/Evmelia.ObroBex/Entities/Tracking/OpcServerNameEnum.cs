/*
 * Converts OpcServerName members to the server name strings stored in the database and back. None
 * is stored as an empty string. Unrecognised input falls back to the empty string when writing and
 * to None when reading.
 */
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Tracking.ApplicationEnums
{
    public static class OpcServerNameEnum
    {
        /// <summary>
        /// Because None is written as empty text, reading an empty value gives None.
        /// </summary>
        private const string DB_OPC_SERVER_NAME_NONE = ""; 
        private const string DB_OPC_SERVER_NAME_RSLINX_REMOTE = "RSLinx Remote OPC Server";
        private const string DB_OPC_SERVER_NAME_RSLINX = "RSLinx OPC Server";
        private const string DB_OPC_SERVER_NAME_KEPWAREV4 = "KEPware.KEPServerEx.V4";
        private const string DB_OPC_SERVER_NAME_RSIARENA = "RSI.ArenaOPCServer.1";

        public static string OpcServerNameEnumToDb(OpcServerName value)
        {
            switch (value)
            {
                case OpcServerName.None:
                    return string.Empty;
                case OpcServerName.RsLinxOpcRemoteServer:
                    return DB_OPC_SERVER_NAME_RSLINX_REMOTE;
                case OpcServerName.RsLinxOpcServer:
                    return DB_OPC_SERVER_NAME_RSLINX;
                case OpcServerName.KEPwareKEPServerExV4:
                    return DB_OPC_SERVER_NAME_KEPWAREV4;
                case OpcServerName.RsiArenaOPCServer:
                    return DB_OPC_SERVER_NAME_RSIARENA;
            }
            return string.Empty;
        }

        public static OpcServerName DbToOpcServerNameEnum(object value)
        {
            // Matching is exact and case-sensitive on the full name. A null value matches no case
            // and returns None, like any other unknown text. A non-string object throws
            // InvalidCastException at the cast.
            switch ((string)value)
            {
                case (DB_OPC_SERVER_NAME_NONE): 
                    return OpcServerName.None;
                case (DB_OPC_SERVER_NAME_RSLINX_REMOTE):
                    return OpcServerName.RsLinxOpcRemoteServer;
                case ( DB_OPC_SERVER_NAME_RSLINX):
                    return OpcServerName.RsLinxOpcServer;
                case ( DB_OPC_SERVER_NAME_KEPWAREV4):
                    return OpcServerName.KEPwareKEPServerExV4;
                case (DB_OPC_SERVER_NAME_RSIARENA):
                    return OpcServerName.RsiArenaOPCServer;
            }
            return OpcServerName.None;
        }
    }

    
}
