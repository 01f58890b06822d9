using System;
using System.Linq;

namespace Evmelia.ObroBex.Entities.Integration
{
    /// <summary>
    /// enumerates the Action types: INSERT, UPDATE, DELETE.
    /// </summary>   
    public enum Action
    {
        /// <summary>
        /// Values are implicit, so INSERT is 0 and NONE is 3; an unassigned Action reads as INSERT,
        /// not NONE.
        /// </summary>
        INSERT,
        UPDATE,
        DELETE,
        /// <summary>
        /// NONE is 3; add any new member after it to keep existing numbers.
        /// </summary>
        NONE
    }

    /// <summary>
    /// Enumerates the execution state for QueueItem and IntegrationLogEntry
    /// </summary>
    public enum ExecState
    {
        /// <summary>
        ///Ready to be executed
        /// </summary>
        NEW = 0,
        /// <summary>
        ///execution ok
        /// </summary>
        OK = 1,
        /// <summary>
        /// execution with error
        /// </summary>
        ERR = -1
    }

    /// <summary>
    /// Enumerates the possible Logging levels.
    /// </summary>
    public enum LogLevels
    {
        /// <summary>
        ///log used for intensive debug proposal - must be set on a development system
        /// </summary>
        DEBUG = 1,
        /// <summary>
        /// normal logs of a no warning and no error behaviour
        /// </summary>
        INFO,
        /// <summary>
        ///non critical error - monitoring can be done
        /// </summary>
        WARNING,
        /// <summary>
        /// error level - log the read system behaviour
        /// </summary>
        ERROR,
        /// <summary>
        /// critical error - log the read system behaviour and signal to an extern supervisor system
        /// </summary>
        FATAL
    }

    /// <summary>
    /// Enumerates the possible Direction States.
    /// </summary>  
    public enum QueueItemDirections
    {
        /// <summary>
        ///data received from system
        /// </summary>
        PULL = 0,
        /// <summary>
        /// data emitted to system
        /// </summary>
        PUSH = 1,
        /// <summary>
        ///bidirectional data reception/emission
        /// </summary>
        BOTH = 2
    }

    /// <summary>
    /// Enumerates the possible QueueItem States.
    /// </summary>  
    public enum QueueItemStates
    {
        /// <summary>
        ///ready to process
        /// </summary>
        NEW = 0,
        /// <summary>
        /// managed correctly
        /// </summary>
        OK = 1,
        /// <summary>
        ///managed by error
        /// </summary>
        ERR = 2,
        /// <summary>
        ///transaction skipped
        /// </summary>
        SKP = 3
    }

    /// <summary>
    /// Enumerates the possible Standard Integration Exception .
    /// </summary>      
    public enum StdIntegrationErrors
    { 
        /// <summary>
        /// Codes are explicit negatives from -10001 to -10004 and stay fixed regardless of member
        /// order; the default value 0 matches no member.
        /// </summary>
        MissingParameters = -10001,
        EntityNotFound = -10002,
        DataMappingError = -10003,
        OperationNotAllowed = -10004    
    }
}
