/*
 * Converts the AssemblingCutStatus enum to and from the four-letter codes stored in the database.
 * The two methods use one private set of constants, so a status such as Sequencing becomes "SEQU"
 * and reads back as Sequencing. Anything unrecognised becomes an empty string on the way out and
 * Temp on the way in.
 */
using System;

namespace Evmelia.ObroBex.Entities.Slitter.ApplicationEnums
{
     public static class AssemblingCutStatusEnum
     {
        /// <summary>
        /// Convertitore da AssemblingCutStatus a stringa del database
        /// </summary>
        /// <param name="value">in input AssemblingCutStatus richiesto</param>
        /// <returns>restituisce valore rispettivo in stringa del database </returns>
        public static String AssemblingCutStatusEnumToDb(AssemblingCutStatus value)
        {
             // Each named status has its own code. An undefined enum value reaches the default
             // case.
             switch (value)
             {
                 case AssemblingCutStatus.Closed:
                     return DB_ASSEMBLING_CUT_STATUS_CLOSED ;

                 case AssemblingCutStatus.InProcess:
                     return DB_ASSEMBLING_CUT_STATUS_INPROC ;

                 case AssemblingCutStatus.Ready:
                     return DB_ASSEMBLING_CUT_STATUS_READY ;

                 case AssemblingCutStatus.Released:
                     return DB_ASSEMBLING_CUT_STATUS_RELEASED;

                 case AssemblingCutStatus.Suspended:
                     return DB_ASSEMBLING_CUT_STATUS_SUSPENDED;

                 case AssemblingCutStatus.Temp:
                     return DB_ASSEMBLING_CUT_STATUS_TEMP;

                 case AssemblingCutStatus.Waiting:
                     return DB_ASSEMBLING_CUT_STATUS_WAITING;

                 case AssemblingCutStatus.Sequencing:
                     return DB_ASSEMBLING_CUT_STATUS_SEQUENCING;

                 // An empty string is not a known code, so it reads back as Temp rather than as
                 // the value that was written.
                 default:
                     return String.Empty;
             }
        }

        /// <summary>
        /// Convertitore da stringa del database a AssemblingCutStatus
        /// </summary>
        /// <param name="value">in input restituisce valore rispettivo del tipo richiesto</param>
        public static AssemblingCutStatus DbToAssemblingCutStatusEnum(object value)
        {
            // The hard cast requires a string, so a DBNull or other non-string value throws
            // InvalidCastException. Matching is exact and case-sensitive: "clos" or a code padded
            // with spaces does not match.
            switch ((string)value)
            {    
                case DB_ASSEMBLING_CUT_STATUS_CLOSED:
                   return AssemblingCutStatus.Closed;

                case DB_ASSEMBLING_CUT_STATUS_INPROC:
                    return AssemblingCutStatus.InProcess;

                case DB_ASSEMBLING_CUT_STATUS_READY:
                    return AssemblingCutStatus.Ready;

                case DB_ASSEMBLING_CUT_STATUS_RELEASED:
                    return AssemblingCutStatus.Released;

                case DB_ASSEMBLING_CUT_STATUS_SUSPENDED :
                    return AssemblingCutStatus.Suspended ;

                case DB_ASSEMBLING_CUT_STATUS_TEMP:
                    return AssemblingCutStatus.Temp;

                case DB_ASSEMBLING_CUT_STATUS_WAITING:
                    return AssemblingCutStatus.Waiting;

                case DB_ASSEMBLING_CUT_STATUS_SEQUENCING:
                    return AssemblingCutStatus.Sequencing;

                // An unknown code, an empty string or a null string is read as Temp.
                default :
                    return AssemblingCutStatus.Temp;
            }
        }

        /// <summary>
        /// The codes must stay distinct and match what the database stores. Changing one means rows
        /// that are already saved no longer match their status.
        /// </summary>
        private const string DB_ASSEMBLING_CUT_STATUS_CLOSED = "CLOS";
        private const string DB_ASSEMBLING_CUT_STATUS_INPROC = "INPR";
        private const string DB_ASSEMBLING_CUT_STATUS_RELEASED = "RLSD";
        private const string DB_ASSEMBLING_CUT_STATUS_SUSPENDED = "SUSP";
        private const string DB_ASSEMBLING_CUT_STATUS_TEMP = "TEMP";
        private const string DB_ASSEMBLING_CUT_STATUS_WAITING = "WAIT";
        private const string DB_ASSEMBLING_CUT_STATUS_READY = "REDY";
        private const string DB_ASSEMBLING_CUT_STATUS_SEQUENCING = "SEQU";
     }
}
