/*
 * Holds one alarm as a data contract. Identity, texts, status, timestamps, user and grouping
 * fields are stored, while status text, durations, lamp images and background brush are computed
 * again on every read. Status.Value drives IsActive, IsAcknowledge, StatusInString2, Picture,
 * PictureSL and Background. ActiveDate, paired with NotActiveDate or AcknowledgeDate, drives the
 * duration properties. Two alarms count as the same alarm when their AlarmId matches, and Compare,
 * Equals and GetHashCode all follow that key.
 */
using System;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities.Tracking.ApplicationEnums;
using System.Windows.Media.Imaging;
using System.Windows.Media;

namespace Evmelia.ObroBex.Entities.Tracking.Alarm
{
    /// <summary>
    /// The DataContractSerializer carries only members marked DataMember. Computed members without
    /// it, such as IsActive, StatusInString, Picture and Background, are rebuilt on the receiving
    /// side from the serialized Status and dates.
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.it/AlarmEntity/")]
    public class AlarmEntity : BaseEntity
    {

        public const Int32 BASE_ALARM_LEVEL = 10000;

        #region Private Attribs

        long _alarmId;
        string _name;
        string _desc;
        string _note;
        AlarmStatusEnum _status;
        string _statusInString2;
        string _userMod;
        Guid? _userIdMod;
        DateTime? _activeDate;
        DateTime? _acknowledgeDate;
        DateTime? _notActiveDate;
        public TimeSpan? _timeActive;
        public double? _totalMinutesActive;
        string _timeSetAcknowlegdeInString;
        string _timeSetAcknowlegdeInEnglishString;
        string _timeInString;
        DateTime? _modDate;
        BitmapImage _pictureSL;
        string _userToAdvise;
        string _wc;
        double _alarmCount;
        string _group;
        int _level;
        #endregion

        /// <summary>
        /// True for both active states, whatever the acknowledgement. For example,
        /// ActiveAcknowledge gives true and NotActiveNotAcknowledge gives false. It reads _status
        /// directly, so a null Status throws a NullReferenceException.
        /// </summary>
        public Boolean IsActive
        {
            get
            {
                return (_status.Value == AlarmStatus.ActiveAcknowledge || _status.Value == AlarmStatus.ActiveNotAcknowledge);
            }
        }

        /// <summary>
        /// True for both acknowledged states, whatever the activity. For example,
        /// NotActiveAcknowledge gives true and ActiveNotAcknowledge gives false.
        /// </summary>
        public Boolean IsAcknowledge
        {
            get
            {
                return (_status.Value == AlarmStatus.ActiveAcknowledge || _status.Value == AlarmStatus.NotActiveAcknowledge);
            }
        }

        #region Constructor
        /// <summary>
        /// A new alarm starts as ActiveNotAcknowledge, so a fresh instance reports IsActive true
        /// and IsAcknowledge false, and it shows the red lamp and red brush until Status is
        /// replaced.
        /// </summary>
        public AlarmEntity()
        {
            _status = new AlarmStatusEnum(AlarmStatus.ActiveNotAcknowledge);
        }
        #endregion

        #region Data Members
        
        [DataMember]
        public Int64 AlarmId
        {
            get { return _alarmId; }
            set { _alarmId = value; }
        }

        [DataMember]
        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [DataMember]
        public String Description
        {
            get { return _desc; }
            set { _desc = value; }
        }

        [DataMember]
        public String Note
        {
            get { return _note; }
            set { _note = value; }
        }

        [DataMember]
        public AlarmStatusEnum Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Delegates to the status object's LocalText and is not serialized, so the receiver
        /// resolves the text with its own AlarmStatusEnum.
        /// </summary>
        public String StatusInString
        {
            get
            {
                return Status.LocalText;
            }
        }

        [DataMember]
        public String StatusInString2
        {
            // Recomputes the Italian label from Status.Value on each read and overwrites the
            // backing field. A value outside the four handled states yields a single space rather
            // than an empty string.
            get
            {
                switch (Status.Value)
                {
                    case AlarmStatus.ActiveNotAcknowledge:
                        _statusInString2 = "Attivo non riconosciuto";
                        break;
                    case AlarmStatus.ActiveAcknowledge:
                        _statusInString2 = "Attivo riconosciuto";
                        break;
                    case AlarmStatus.NotActiveNotAcknowledge:
                        _statusInString2 = "Non attivo e non riconosciuto";
                        break;
                    case AlarmStatus.NotActiveAcknowledge:
                        _statusInString2 = "Non attivo riconosciuto";
                        break;
                    default:
                        _statusInString2 = " ";
                        break;
                }
                return _statusInString2;
            }
            set
            {
                _statusInString2 = value;
            }
        }
        [DataMember]
        public String UserMod
        {
            get { return _userMod; }
            set { _userMod = value; }
        }

        [DataMember]
        public Guid? UserIdMod
        {
            get { return _userIdMod; }
            set { _userIdMod = value; }
        }

        [DataMember]
        public DateTime? ActiveDate
        {
            get { return _activeDate; }
            set { _activeDate = value; }
        }

        [DataMember]
        public DateTime? AcknowledgeDate
        {
            get { return _acknowledgeDate; }
            set { _acknowledgeDate = value; }
        }

        [DataMember]
        public DateTime? NotActiveDate
        {
            get { return _notActiveDate; }
            set { _notActiveDate = value; }
        }

        [DataMember]
        public TimeSpan? TimeActive
        {
            // Computed as NotActiveDate minus ActiveDate only when both dates are set, otherwise
            // null. For example, active at 10:00 and not active at 11:30 gives 01:30:00. The value
            // read always comes from the two dates.
            get 
            {
                if(ActiveDate.HasValue && NotActiveDate.HasValue)
                    return NotActiveDate.Value - ActiveDate.Value;
                
                return null;
            }
            set
            { _timeActive = value; }
        }

        [DataMember]
        public double TotalMinutesActive
        {
            // Converts TimeActive to fractional minutes: 01:30:00 gives 90 and 00:00:30 gives 0.5.
            // It returns 0 when either date is missing, so a still-active alarm and a zero-length
            // one read the same.
            get
            {
                if (TimeActive.HasValue)
                    return TimeActive.Value.TotalMinutes; 
                else
                    return 0;
            }
            set
            { _totalMinutesActive = value; }
        }

        /// <summary>
        /// Time taken to acknowledge, computed as AcknowledgeDate minus ActiveDate. It is null if
        /// either date is missing, and it is not serialized.
        /// </summary>
        public TimeSpan? TimeSetAcknowledge
        {
            get
            {
                if (ActiveDate.HasValue && AcknowledgeDate.HasValue)
                    return AcknowledgeDate.Value - ActiveDate.Value;

                return null;
            }
        }

        public String TimeSetAcknowledgeInString
        {
            // Builds Italian text from the span's Days, Hours, Minutes and Seconds components and
            // skips those that are zero. For example, 1 day 0 h 5 min 0 s gives "Giorni: 1 Minuti:
            // 5 " with a trailing space. Milliseconds are dropped, so a null span, a span under
            // one second or a negative span (all components negative) gives an empty string.
            get
            {
                _timeSetAcknowlegdeInString = String.Empty;
                if (TimeSetAcknowledge.HasValue)
                {
                    if (TimeSetAcknowledge.Value.Days > 0)
                        _timeSetAcknowlegdeInString += "Giorni: " + TimeSetAcknowledge.Value.Days.ToString() + " ";
                    if (TimeSetAcknowledge.Value.Hours > 0)
                        _timeSetAcknowlegdeInString += "Ore: " + TimeSetAcknowledge.Value.Hours.ToString() + " ";
                    if (TimeSetAcknowledge.Value.Minutes > 0)
                        _timeSetAcknowlegdeInString += "Minuti: " + TimeSetAcknowledge.Value.Minutes.ToString() + " ";
                    if (TimeSetAcknowledge.Value.Seconds > 0)
                        _timeSetAcknowlegdeInString += "Secondi: " + TimeSetAcknowledge.Value.Seconds.ToString() + " ";
                }

                return _timeSetAcknowlegdeInString;
            }
        }

        public String TimeSetAcknowledgeInEnglishString
        {
            // Same construction as the Italian version with English labels. For example, 2 h 0 min
            // 30 s gives "Hour: 2 Second: 30 ".
            get
            {
                _timeSetAcknowlegdeInEnglishString = String.Empty;
                if (TimeSetAcknowledge.HasValue)
                {
                    if (TimeSetAcknowledge.Value.Days > 0)
                        _timeSetAcknowlegdeInEnglishString += "Days: " + TimeSetAcknowledge.Value.Days.ToString() + " ";
                    if (TimeSetAcknowledge.Value.Hours > 0)
                        _timeSetAcknowlegdeInEnglishString += "Hour: " + TimeSetAcknowledge.Value.Hours.ToString() + " ";
                    if (TimeSetAcknowledge.Value.Minutes > 0)
                        _timeSetAcknowlegdeInEnglishString += "Minute: " + TimeSetAcknowledge.Value.Minutes.ToString() + " ";
                    if (TimeSetAcknowledge.Value.Seconds > 0)
                        _timeSetAcknowlegdeInEnglishString += "Second: " + TimeSetAcknowledge.Value.Seconds.ToString() + " ";
                }

                return _timeSetAcknowlegdeInEnglishString;
            }
        }

        public String TimeActiveInString
        {
            // Applies the same Italian format to TimeActive, so it stays empty while NotActiveDate
            // is unset.
            get
            {
                _timeInString = string.Empty;
                if (TimeActive.HasValue)
                {
                    if (TimeActive.Value.Days > 0)
                        _timeInString += "Giorni: " + TimeActive.Value.Days.ToString() + " ";
                    if (TimeActive.Value.Hours > 0)
                        _timeInString += "Ore: " + TimeActive.Value.Hours.ToString() + " ";
                    if (TimeActive.Value.Minutes > 0)
                        _timeInString += "Minuti: " + TimeActive.Value.Minutes.ToString() + " ";
                    if (TimeActive.Value.Seconds > 0)
                        _timeInString += "Secondi: " + TimeActive.Value.Seconds.ToString() + " ";
                }

                return _timeInString;
            }
        }

        [DataMember]
        public DateTime? ModDate
        {
            get { return _modDate; }
            set { _modDate = value; }
        }

        public BitmapImage Picture
        {
            // Each read creates a new BitmapImage from a relative pack URI into the WPFControls
            // assembly. Active-unacknowledged maps to red, active-acknowledged to blue,
            // inactive-unacknowledged to yellow, and inactive-acknowledged or any other value to
            // grey. Loading needs that assembly to be resolvable at run time.
            get 
            {
                switch (Status.Value)
                {
                    case AlarmStatus.ActiveNotAcknowledge:
                        return new BitmapImage(new Uri("/Evmelia.ObroBex.WPFControls;Component/Images/lampadaRossa.jpg", UriKind.Relative));
                    case AlarmStatus.ActiveAcknowledge:
                        return new BitmapImage(new Uri("/Evmelia.ObroBex.WPFControls;Component/Images/lampadaBlu.jpg", UriKind.Relative));
                    case AlarmStatus.NotActiveNotAcknowledge:
                        return new BitmapImage(new Uri("/Evmelia.ObroBex.WPFControls;Component/Images/lampadaGialla.jpg", UriKind.Relative));
                    case AlarmStatus.NotActiveAcknowledge:
                        return new BitmapImage(new Uri("/Evmelia.ObroBex.WPFControls;Component/Images/lampadaGrigio.JPG", UriKind.Relative));
                }
                return new BitmapImage(new Uri("/Evmelia.ObroBex.WPFControls;Component/Images/lampadaGrigio.JPG", UriKind.Relative));
            }
        }

        public BitmapImage PictureSL
        {
            // Same status-to-lamp mapping as Picture, but the URIs point into the AlarmsWebSite
            // assembly. The getter derives the image from Status on every read.
            get
            {
                switch (Status.Value)
                {
                    case AlarmStatus.ActiveNotAcknowledge:
                        return new BitmapImage(new Uri("/AlarmsWebSite;component/Images/lampadaRossa.jpg", UriKind.Relative));
                    case AlarmStatus.ActiveAcknowledge:
                        return new BitmapImage(new Uri("/AlarmsWebSite;component/Images/lampadaBlu.jpg", UriKind.Relative));
                    case AlarmStatus.NotActiveNotAcknowledge:
                        return new BitmapImage(new Uri("/AlarmsWebSite;component/Images/lampadaGialla.jpg", UriKind.Relative));
                    case AlarmStatus.NotActiveAcknowledge:
                        return new BitmapImage(new Uri("/AlarmsWebSite;component/Images/lampadaGrigio.JPG", UriKind.Relative));
                }
                return new BitmapImage(new Uri("/AlarmsWebSite;component/Images/lampadaGrigio.JPG", UriKind.Relative));
            }
            set
            {
                _pictureSL = value;
            }
        }

        public SolidColorBrush Background
        {
            // Maps the four states to red, blue, yellow and black, with black as the fallback. A
            // new brush is created on each read, so callers should not rely on reference identity.
            get
            {
                switch (Status.Value)
                {
                    case AlarmStatus.ActiveNotAcknowledge:
                        return new SolidColorBrush(Colors.Red);
                    case AlarmStatus.ActiveAcknowledge:
                        return new SolidColorBrush(Colors.Blue);
                    case AlarmStatus.NotActiveNotAcknowledge:
                        return new SolidColorBrush(Colors.Yellow);
                    case AlarmStatus.NotActiveAcknowledge:
                        return new SolidColorBrush(Colors.Black);
                }
                return new SolidColorBrush(Colors.Black);
            }
        }

        [DataMember]
        public String UserToAdvise
        {
            get { return _userToAdvise; }
            set { _userToAdvise = value; }
        }

        [DataMember]
        public String Workcenter
        {
            get { return _wc; }
            set { _wc = value; }
        }

        [DataMember]
        public Double AlarmCount
        {
            get { return _alarmCount; }
            set { _alarmCount = value; }
        }

        [DataMember]
        public Boolean IsSelected
        {
            get;
            set;
        }

        [DataMember]
        public String Group
        {
            get { return _group; }
            set { _group = value; }
        }

        [DataMember]
        public Int32 Level
        {
            get { return _level; }
            set { _level = value; }
        }

        #endregion

        /// <summary>
        /// Routes the BaseEntity comparison through Equals, so it also matches on AlarmId alone.
        /// </summary>
        public override bool Compare(BaseEntity match)
        {
            return Equals(match);
        }

        /// <summary>
        /// Equal when the other object is an AlarmEntity, or a subclass, with the same _alarmId,
        /// whatever the other fields hold. Null and other types give false.
        /// </summary>
        public override bool Equals(object obj)
        {
            Boolean returnValue = false;
            if (obj != null && obj is AlarmEntity)
            {
                returnValue = (((AlarmEntity)obj)._alarmId == this._alarmId);
            }

            return returnValue;
        }

        /// <summary>
        /// Hashes AlarmId, which keeps it consistent with Equals. Changing AlarmId while the
        /// instance sits in a hash-based collection makes it unfindable there.
        /// </summary>
        public override int GetHashCode()
        {
            return AlarmId.GetHashCode();
        }

    }
}
