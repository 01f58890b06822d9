namespace Evmelia.ObroBex.Entities.Tracking
{
    using System;
    using Evmelia.ObroBex.Entities.Tracking.ApplicationEnums;
    using System.Runtime.Serialization;

    /// <summary>
    /// Good and Error are kept separately from Count. Nothing here ties them together, e.g. Good +
    /// Error ≤ Count is not checked.
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.it/LogStatistic/")]
    public class LogStatistic : BaseEntity
    {
        private string _name = string.Empty;

        private StatisticType _type;
        private long _count = 0;
        private long _good = 0;
        private long _error = 0;

        private object _value;
        private DateTime _date;
        private string _tagState = string.Empty;

        private TagEntity _tagentity = null;
        private string _wc = string.Empty;

        /// <summary>
        /// Restituisce e imposta il tag
        /// </summary>
        [DataMember()]
        public TagEntity Tagentity
        {
            get { return _tagentity; }
            set { _tagentity = value; }
        }
        
        /// <summary>
        /// Restituisce e imposta il workcenter
        /// </summary>
        [DataMember()]
        public string Wc
        {
            get { return _wc; }
            set { _wc = value; }
        }


        /// <summary>
        /// Restituisce e imposta il tipo 
        /// </summary>
        public StatisticType Type
        {
            // Type has no [DataMember]. After deserialization it is the default StatisticType
            // value.
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Restituisce e imposta il nome
        /// </summary>
        [DataMember()]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        
        /// <summary>
        /// Restituisce e imposta il count
        /// </summary>
        [DataMember()]
        public long Count
        {
            get { return _count; }
            set { _count = value; }
        }
        
        /// <summary>
        /// Restituisce e imposta il good
        /// </summary>
        [DataMember()]
        public long Good
        {
            get { return _good; }
            set { _good = value; }
        }


        /// <summary>
        /// Restituisce e imposta il error
        /// </summary>
        [DataMember()]
        public long Error
        {
            get { return _error; }
            set { _error = value; }
        }

        /// <summary>
        /// Restituisce e imposta il value
        /// </summary>
        [DataMember()]
        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }
        
        /// <summary>
        /// Restituisce e imposta la data
        /// </summary>
        [DataMember()]
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        /// <summary>
        /// Restituisce e imposta lo stato
        /// </summary>
        [DataMember()]
        public string TagState
        {
            get { return _tagState; }
            set { _tagState = value; }
        }
        
        /// <summary>
        /// Costruttore
        /// </summary>
        public LogStatistic(string inName, StatisticType inType, long inCount, long inGood, long inError)
        {
            // This constructor leaves Value and Tagentity null, Date at DateTime.MinValue, and
            // TagState and Wc empty. UpdateTag can fill the tag-derived fields later.
            _name = inName;
            _type = inType;
            _count = inCount;
            _good = inGood;
            _error = inError;
        }


        /// <summary>
        /// Costruttore
        /// </summary>
        public LogStatistic(string inName, StatisticType inType, long inCount, long inGood, long inError, TagEntity tag)
        {
            // tag must not be null. Its Value, DateChange, Status and Workcenter are all read
            // here.
            _name = inName;
            _type = inType;
            _count = inCount;
            _good = inGood;
            _error = inError;
            _value = tag.Value;
            // A null DateChange gives DateTime.MinValue. A value that cannot be converted to a
            // date throws.
            _date = Convert.ToDateTime(tag.DateChange);
            _tagState = tag.Status.ToString();
            _tagentity = tag;
            _wc = tag.Workcenter;
        }


        /// <summary>
        /// UpdateTag
        /// </summary>
        public void UpdateTag(TagEntity tag)
        {
            // Refreshes only the tag-derived fields. Name, counters and Tagentity are untouched,
            // so Tagentity may still refer to the tag from construction.
            _value = tag.Value;
            _date = Convert.ToDateTime(tag.DateChange);
            _tagState = tag.Status.ToString();
            _wc = tag.Workcenter;
        }
    }
}
