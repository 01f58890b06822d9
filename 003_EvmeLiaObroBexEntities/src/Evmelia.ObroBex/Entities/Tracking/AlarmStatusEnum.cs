/*
 * Maps the four AlarmStatus members to their database codes and back, and wraps one value for
 * display and for data-contract serialization. Unrecognised input in either direction falls back
 * to NotActiveNotAcknowledge or its code "NACT_NACK". ToList builds one wrapper for each enum
 * member.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Tracking.ApplicationEnums
{
    /// <summary>
    /// Under this contract only members marked DataMember are serialized, so Value is the only one
    /// sent. The text properties are not transmitted; they are derived from Value wherever they are
    /// read.
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/AlarmStatusEnum/")]

    public class AlarmStatusEnum
    {
        private const string DB_ALARMSTATUS_ACTIVE_NOTACKNOWLEDGE = "YACT_NACK";
        private const string DB_ALARMSTATUS_ACTIVE_ACKNOWLEDGE = "YACT_YACK";
        private const string DB_ALARMSTATUS_NOTACTIVE_NOTACKNOWLEDGE = "NACT_NACK";
        private const string DB_ALARMSTATUS_NOTACTIVE_ACKNOWLEDGE = "NACT_YACK";

        private string _dbText;
        private AlarmStatus _value;

        public AlarmStatusEnum(AlarmStatus value)
        {
            _value = value;
            _dbText = AlarmStatusEnumToDb(value);
        }

        /// <summary>
        /// Setting Value also changes DbText and LocalText, because both are derived from it on
        /// each read.
        /// </summary>
        [DataMember]
        public AlarmStatus Value
        {
            get { return _value; }
            set { _value = value; }
        }
        public string LocalText 
        {
            // Unlike the tracking-queue wrapper, this key is the bare member name with no prefix,
            // for example "ActiveAcknowledge".
            get { return  Evmelia.ObroBex.Entities.Language.QuickTranslator.Translate(_value.ToString()); }
        }

        public string DbText
        {
            get { return AlarmStatusEnumToDb(Value); }
        }

        public static string AlarmStatusEnumToDb(AlarmStatus value)
        {

            switch (value)
            {
                case AlarmStatus.ActiveAcknowledge:
                    return DB_ALARMSTATUS_ACTIVE_ACKNOWLEDGE;
                    
                case AlarmStatus.ActiveNotAcknowledge:
                    return DB_ALARMSTATUS_ACTIVE_NOTACKNOWLEDGE;
                    
                case AlarmStatus.NotActiveAcknowledge:
                    return DB_ALARMSTATUS_NOTACTIVE_ACKNOWLEDGE;

                case AlarmStatus.NotActiveNotAcknowledge:
                    return DB_ALARMSTATUS_NOTACTIVE_NOTACKNOWLEDGE;
                    
            }
            // This line is reached only for a value outside the four cases, such as an undefined
            // number cast to AlarmStatus.
            return DB_ALARMSTATUS_NOTACTIVE_NOTACKNOWLEDGE;
            
        }

        public static AlarmStatus DbTrackingQueueStatusToEnum(object value)
        {
            // The match is exact and case-sensitive. Null or any unknown code returns
            // NotActiveNotAcknowledge, and a non-string object throws InvalidCastException at the
            // cast.
            switch ((string)value)
            {
                case DB_ALARMSTATUS_ACTIVE_ACKNOWLEDGE:
                    return AlarmStatus.ActiveAcknowledge;
                    
                case DB_ALARMSTATUS_ACTIVE_NOTACKNOWLEDGE:
                    return AlarmStatus.ActiveNotAcknowledge;
                    
                case DB_ALARMSTATUS_NOTACTIVE_ACKNOWLEDGE:
                    return AlarmStatus.NotActiveAcknowledge;

                case DB_ALARMSTATUS_NOTACTIVE_NOTACKNOWLEDGE:
                    return AlarmStatus.NotActiveNotAcknowledge;
                    
            }
            return AlarmStatus.NotActiveNotAcknowledge;
            
        }

        public override string ToString()
        {
            return LocalText;
        }

        public static IList<AlarmStatusEnum> ToList()
        {
            IList<AlarmStatusEnum> values = new List<AlarmStatusEnum>();
            // Adds one wrapper per declared member, in the order Enum.GetValues returns them; each
            // wrapper gets its code through the constructor.
            foreach (AlarmStatus v in Enum.GetValues(typeof(AlarmStatus)))
            {
                values.Add(new AlarmStatusEnum(v));
            }
            return values;

        }
    }
}
