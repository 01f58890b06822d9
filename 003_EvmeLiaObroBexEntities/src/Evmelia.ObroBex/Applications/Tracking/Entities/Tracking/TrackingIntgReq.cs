using System;
using System.Collections.Generic;
using System.Linq;

namespace Evmelia.ObroBex.Entities.Tracking
{
    /// <summary>
    ///  Request entity for integration
    /// </summary>
    public class TrackingIntgReq : BaseEntity
    {
        /// <summary>
        /// Equality, hashing and Compare use Id only.
        /// </summary>
        private int _id;
        private string _reqWorkcenter;
        private string _reqArea;
        private string _reqCode;
        private byte _reqCmd;
        private string _reqRef;

        /// <summary>
        /// ReqId is separate from Id and takes no part in equality.
        /// </summary>
        private Int32 _reqId;
        private DateTime _reqDate;

        /// <summary>
        /// Response fields stay null until a response is recorded. ResStatus is not nullable and
        /// starts at its enum's zero value.
        /// </summary>
        private byte? _resCmd;
        private int? _resId;
        private ApplicationEnums.TrackingErrorEnum _resStatus;
        private string _resRef;
        private DateTime? _resDate;

        /// <summary>
        /// Default constructor
        /// </summary>
        public TrackingIntgReq()
        {
        }
        /// <summary>
        /// Copy constructor
        /// </summary>
        public TrackingIntgReq(TrackingIntgReq copy)
        {
            // Every field is a value type or a string, and strings are immutable, so the copy
            // shares no mutable state with the source.
            this._id = copy.Id;
            this._reqWorkcenter = copy.ReqWorkcenter;
            this._reqArea = copy.ReqArea;
            this._reqCode = copy.ReqCode;
            this._reqCmd = copy.ReqCmd;
            this._reqRef = copy.ReqRef;
            this._reqId = copy.ReqId;
            this._reqDate = copy.ReqDate;
            this._resCmd = copy.ResCmd;
            this._resId = copy.ResId;
            this._resStatus = copy.ResStatus;
            this._resRef = copy.ResRef;
            this._resDate = copy.ResDate;
        }
        /// <summary>
        /// Deep clone
        /// </summary>
        public override BaseEntity CreateClone()
        {
            return new TrackingIntgReq(this);
        }
        /// <summary>
        /// Request id
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Request workcenter
        /// </summary>
        public string ReqWorkcenter
        {
            get { return _reqWorkcenter; }
            set { _reqWorkcenter = value; }
        }
        /// <summary>
        ///  Request area
        /// </summary>
        public string ReqArea
        {
            get { return _reqArea; }
            set { _reqArea = value; }
        }
        /// <summary>
        ///  Request code
        /// </summary>
        public string ReqCode
        {
            get { return _reqCode; }
            set { _reqCode = value; }
        }
        /// <summary>
        ///  Request command
        /// </summary>
        public byte ReqCmd
        {
            get { return _reqCmd; }
            set { _reqCmd = value; }
        }
        /// <summary>
        ///  Request reference
        /// </summary>
        public string ReqRef
        {
            get { return _reqRef; }
            set { _reqRef = value; }
        }
        /// <summary>
        ///  Request id
        /// </summary>
        public Int32 ReqId
        {
            get { return _reqId; }
            set { _reqId = value; }
        }
        /// <summary>
        ///  Request date
        /// </summary>
        public DateTime ReqDate
        {
            get { return _reqDate; }
            set { _reqDate = value; }
        }
        /// <summary>
        /// Response command
        /// </summary>
        public byte? ResCmd
        {
            get { return _resCmd; }
            set { _resCmd = value; }
        }
        /// <summary>
        /// Response id
        /// </summary>
        public int? ResId
        {
            get { return _resId; }
            set { _resId = value; }
        }
        /// <summary>
        /// Response status
        /// </summary>
        public ApplicationEnums.TrackingErrorEnum ResStatus
        {
            get { return _resStatus; }
            set { _resStatus = value; }
        }
        /// <summary>
        /// Response date
        /// </summary>
        public DateTime? ResDate
        {
            get { return _resDate; }
            set { _resDate = value; }
        }
        /// <summary>
        /// Response references
        /// </summary>
        public string ResRef
        {
            get { return _resRef; }
            set { _resRef = value; }
        }

        // <summary>
        // Comparer
        // </summary>
        public override bool Compare(BaseEntity match)
        {
            // Delegates to Equals, so two requests with the same Id match even if every other
            // field differs.
            return (this.Equals(match));
        }
        /// <summary>
        /// Equals
        /// </summary>
        public override bool Equals(object obj)
        {
            bool rtc = false;

            if (obj != null)
            {
                // The is test also accepts subclasses. All requests whose Id is still 0 are equal
                // to each other.
                if (obj is TrackingIntgReq)
                {
                    rtc = ((TrackingIntgReq)obj).Id == this._id;
                }
            }
            return rtc;
        }
        /// <summary>
        /// GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            // Must stay in line with Equals. Changing Id on an instance held in a hash set or
            // dictionary makes it unreachable there.
            return Id.GetHashCode();
        }
        /// <summary>
        /// Set reference in response as string composed of objects in array
        /// </summary>
        public void SetResRef(params Object[] tokens)
        {
            // Joins tokens with "|". ("A", 5, null) gives "A|5|", since a null token becomes
            // empty. A null array leaves the field unchanged. A call with no tokens throws
            // InvalidOperationException from Aggregate.
            if (tokens != null)
                this._resRef = tokens.Select(e => Convert.ToString(e)).Aggregate((l, r) => l + "|" + r);
        }
        /// <summary>
        /// Set reference in request as string composed of objects in array
        /// </summary>
        public void SetReqRef(params Object[] tokens)
        {
            // Same joining rules as SetResRef, applied to the request reference.
            if (tokens != null)
                this._reqRef = tokens.Select(e => Convert.ToString(e)).Aggregate((l, r) => l + "|" + r);
        }
    }

}
