/*
 * Models an alert message tied to a stoppage, with its text, a reference id, a message type, a
 * status, call times, grouping data and an Options bit mask. The OPT_ constants name bits of that
 * mask, and Priority, IsConfirmRequired, IsEndGroup and IsLongestIdle each decode part of the one
 * integer. AdviseGroup gathers several Advise objects under an optional group id, a stoppage and a
 * message type, and reports the highest Priority among them. The group's Priority therefore
 * depends on each member's Options bits.
 */
using System;
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.Common;
using System.Linq;

namespace Evmelia.ObroBex.Entities.Timing.Stoppage
{
	/// <summary>
	/// Entità che rappresenta un messaggio di avviso per la manutenzione/prod
	/// </summary>
    public class Advise : BaseEntity
    {
        private Guid _stoppageId;
        private Guid _adviseId;
        private DateTime _insertCall;
        private DateTime _validateCall;
        private string _text;
        private Guid _reference;
        private ApplicationEnums.MessageType _advise;
        private string _status;
        private int? _groupId = null;
        private int _groupRow = 0;
        private string _processId;

        /// <summary>
        /// Single-bit flags in Options. The two priority bits 0x20 and 0x40 together form a two-bit
        /// number that Priority reads.
        /// </summary>
        public const int OPT_CONFIRM_REQUIRED = 0x1;
        public const int OPT_END_GROUP = 0x2;
        public const int OPT_LONGEST_IDLE = 0x4;
        public const int OPT_PRIORITY_LOW = 0x20;
        public const int OPT_PRIORITY_HIGH = 0x40;
        public const int OPT_PHONE_NO_HEADER = 0x200;

        /// <summary>
        /// Zero means that no option is set, so Priority reads 0 and every flag property reads
        /// false.
        /// </summary>
        private int _options = 0;

        public int Options
        {
            get { return _options; }
            set { _options = value; }
        }

        public string text
        {
            get { return _text; }
            set { _text = value; }
        }

        public Guid reference
        {
            get { return _reference; }
            set { _reference = value; }
        }

        public ApplicationEnums.MessageType advise
        {
            get { return _advise; }
            set { _advise = value; }
        }

        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        public Guid adviseId
        {
            get { return _adviseId; }
            set { _adviseId = value; }
        }

        public Guid stoppageId
        {
            get { return _stoppageId; }
            set { _stoppageId = value; }
        }

        public DateTime insertCall
        {
            get { return _insertCall; }
            set { _insertCall = value; }
        }

        public DateTime validateCall
        {
            get { return _validateCall; }
            set { _validateCall = value; }
        }

        public int? GroupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }

        public int GroupRow
        {
            get { return _groupRow; }
            set { _groupRow = value; }
        }

        public string ProcessId
        {
            get { return _processId; }
            set { _processId = value; }
        }

        public int Priority
        {
            // Masks bits 0x20 and 0x40 and shifts right by 5, giving a value from 0 to 3. For
            // example 0x20 gives 1, 0x40 gives 2, and 0x60 gives 3. Other bits such as 0x200 do
            // not affect the result.
            get { return (_options & (OPT_PRIORITY_LOW | OPT_PRIORITY_HIGH))>>5; }
        }

        public bool IsConfirmRequired
        {
            // Each flag test keeps only its own bit. The masks are positive, so > 0 is true
            // exactly when that bit is set.
            get { return (_options & OPT_CONFIRM_REQUIRED) > 0; }
        }

        public bool IsEndGroup
        {
            get { return (_options & OPT_END_GROUP) > 0; }
        }

        public bool IsLongestIdle
        {
            get { return (_options & OPT_LONGEST_IDLE) > 0; }
        }
        /// <summary>
        /// Default constructor
        /// </summary>
        public Advise()
            : base()
        {
        }

        /// <summary>
        /// Constructor with parameter
        /// </summary>
        public Advise(Guid adviseId, Guid stoppageId, string text, Guid reference, ApplicationEnums.MessageType advise, string status, DateTime insertCall, DateTime validateCall)
            : base()
        {
            this.adviseId = adviseId;
            this.stoppageId = stoppageId;
            this.text = text;
            this.reference = reference;
            this.advise = advise;
            this.status = status;
            this.insertCall = insertCall;
            this.validateCall = validateCall;
            
        }
        
        /// <summary>
        /// Copy constructor
        /// </summary>
        public Advise(Advise copy)
        {
            // Copies the constructor fields plus the Options mask. GroupId, GroupRow and ProcessId
            // are not copied, so the copy has null, 0 and null for them.
            this.adviseId = copy.adviseId;
            this.stoppageId = copy.stoppageId;
            this.text = copy.text;
            this.reference = copy.reference;
            this.advise = copy.advise;
            this.status = copy.status;
            this.insertCall = copy.insertCall;
            this.validateCall = copy.validateCall;
            this._options = copy._options;
        }

    }

    public class AdviseGroup
    {
        /// <summary>
        /// Fixed at construction. Only the three-argument constructor sets all of them.
        /// </summary>
        private readonly int? _id;
        private readonly Guid _stoppageId;
        private readonly ApplicationEnums.MessageType _messageType;

        private List<Advise> _advises;

        public AdviseGroup(int? id, Guid stoppageId, ApplicationEnums.MessageType messageType)
        {
            _id = id;
            _stoppageId = stoppageId;
            _messageType = messageType;
            _advises = new List<Advise>();
        }

        /// <summary>
        /// Takes the message type from the advise and starts the list with it. Id stays null and
        /// StoppageId stays Guid.Empty.
        /// </summary>
        public AdviseGroup(Advise advise)
        {
            _messageType = advise.advise;
            _advises = new List<Advise> { advise };
        }

        public AdviseGroup()
        {
            _advises = new List<Advise>();
        }

        public void AddAdvise(Advise a)
        {
            _advises.Add(a);
        }

        public int Priority
        {
            // Enumerable.Max over ints throws InvalidOperationException when the list is empty.
            // Example: members with priorities 1 and 3 give 3.
            get { return _advises.Max(a => a.Priority); }
        }

        public int? Id
        {
            get { return _id; }
        }

        public Guid StoppageId
        {
            get { return _stoppageId; }
        }

        public ApplicationEnums.MessageType MessageType
        {
            get { return _messageType; }
        }

        public List<Advise> Advises
        {
            get { return _advises; }
            // Replaces the whole list. If it is set to null, AddAdvise and Priority throw.
            set { _advises = value; }
        }

        public int RetryNumber { get; set; }
    }
}
