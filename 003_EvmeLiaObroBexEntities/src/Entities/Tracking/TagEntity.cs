/*
 * Represents one process variable that links a raw hardware reading to an engineering value and
 * travels as a data contract. Raw readings enter through ValueHw, are scaled with Scale and
 * Offset, and are checked by type, range or length. An accepted reading is stored in Value and
 * reported through DataChanged, and state changes are reported through StatusChanged. Writes run
 * the other way: setting Value records the change, back-computes the raw value, raises
 * ExecuteHardwareWrite and takes a lock that makes ValueHw ignore readings until UnlockAfterWrite.
 * The copy constructor and CopyTo duplicate a tag field by field, and GetDispatchableTypes scans
 * entity assemblies for the serializer's known types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities.Tracking.ApplicationEnums;
using Evmelia.ObroBex.ReflectionUtility;
using System.Reflection;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Tracking.Comunication;
using Evmelia.ObroBex.Logging;
using Evmelia.ObroBex.Entities.Application;
using System.Security;
using System.Security.Permissions;

namespace Evmelia.ObroBex.Entities.Tracking
{
    /// <summary>
    /// KnownType names the static GetDispatchableTypes, so the data contract serializer calls it to
    /// learn which extra types may appear in members typed as object, such as Value or Reference.
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.it/TagEntity/")]
    [KnownType("GetDispatchableTypes")]
    public class TagEntity : BaseEntity
    {
        #region Costanti TagEntity
        /// <summary>
        /// Starting value of _stringLenght, the limit that string readings and ValueValidator
        /// compare lengths against.
        /// </summary>
        public const int STRING_MAX_LENGTH = 256;
        #endregion

        #region Fields

        /// <summary>
        /// Normally written through SetType, which also resets Oldvalue; the copy constructor and
        /// CopyTo assign it directly so Oldvalue is kept.
        /// </summary>
        private TagType _type;
        private object _value;
        /// <summary>
        /// Raw value as read from or sent toward the hardware, before scaling; written both by
        /// readings and by the Value setter.
        /// </summary>
        private object _valueHw;
        private string _onlyName;
        private string _umInString;
        private int _stringLenght = STRING_MAX_LENGTH;
        /// <summary>
        /// Scale defaults to 1 and Offset to 0, so a raw reading passes through unchanged until
        /// they are configured, since the engineering value is raw * Scale + Offset.
        /// </summary>
        private Nullable<double> _scale = new Nullable<double>(1);
        private Nullable<double> _offset = new Nullable<double>(0);
        private UnitOfMeasure _um = UnitOfMeasure.None;
        /// <summary>
        /// Set to the construction time and refreshed by every accepted value change on either
        /// path.
        /// </summary>
        private DateTime _dateValue = DateTime.Now;
        private TagState _status = TagState.Ok;
        /// <summary>
        /// Stays true until the first valid hardware reading has been processed; while true,
        /// SetChangeValueHw stores the value without raising DataChanged, so the first acquisition
        /// initialises the tag silently.
        /// </summary>
        private bool _isFirstCicleHw = true;
        private string _structDll = "";
        /// <summary>
        /// Set by the Value setter and cleared only by UnlockAfterWrite; while set, every ValueHw
        /// assignment is dropped so an incoming reading cannot overwrite the value being written.
        /// </summary>
        private bool _lockValue = false;

        #endregion Fields

        #region Properties

        [DataMember]
        public Guid TagTrkInstanceId { get; set; }
        [DataMember]
        public Guid TagDispatchId { get; set; }
        [DataMember]
        public DateTime TagLogDateChange { get; set; }
        [DataMember]
        public DateTime TagDispatchDate { get; set; }
        [DataMember]
        public UInt64 TagDispatchProg { get; set; }
        [DataMember]
        public UInt64 TagUpdateValueProg { get; set; }
        [DataMember]
        public String CurrentValue { get; set; }
        [DataMember]
        public String LngCode { get; set; }
        [DataMember]
        public String TranslatedName { get; set; }
        /// <summary>
        /// Last segment of Name after the final backslash, computed on each read by GetOnlyName.
        /// </summary>
        public string OnlyName
        {
            get
            {
                return GetOnlyName();
            }
        }
        public bool TimerEnabled { get; set; }
        public int TimerInterval { get; set; }
        public bool IsFirstCicleHw
        {
            get { return _isFirstCicleHw; }
        }
        [DataMember]
        public bool Enabled { get; set; }
        [DataMember]
        public bool Send { get; set; }
        [DataMember]
        public bool Save { get; set; }
        public DateTime Insdate { get; set; }
        [DataMember]
        public Nullable<DateTime> CurrentDate { get; set; }
        public object ValueNotScaled { get; set; }
        [DataMember]
        public Nullable<DateTime> DateChange { get; set; }
        [DataMember]
        public Nullable<double> MaxValue { get; set; }
        [DataMember]
        public Nullable<double> MinValue { get; set; }
        /// <summary>
        /// Scale and Offset carry no DataMember, so they are not part of the serialized contract;
        /// the same holds for ValueHw, ValueNotScaled, TimerEnabled, TimerInterval and Insdate.
        /// </summary>
        public Nullable<double> Scale { get => _scale; set => _scale = value; }
        public Nullable<double> Offset { get => _offset; set => _offset = value; }
        [DataMember]
        public DateTime DateValue { get => _dateValue; set => _dateValue = value; }
        [DataMember]
        public String NodeName { get; set; }
        [DataMember]
        public String UiControl { get; set; }
        [DataMember]
        public virtual int StringLenght { get => _stringLenght; set => _stringLenght = value; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public String Workcenter { get; set; }
        [DataMember]
        public String Description { get; set; }
        [DataMember]
        public TagType Type { get => _type; set => SetType(value); }
        [DataMember]
        public UnitOfMeasure Um { get => _um; set => _um = value; }
        /// <summary>
        /// The getter always derives the text from Um through
        /// UnitOfMeasureEnum.UnitOfMeasureEnumToDb; the setter only stores _umInString.
        /// </summary>
        [DataMember]
        public string UmInString { get => UnitOfMeasureEnum.UnitOfMeasureEnumToDb(Um); set => _umInString = value; }
        [DataMember]
        public String HardwareAddress { get; set; }
        [DataMember]
        public Boolean Alarm { get; set; }
        [DataMember]
        public string SignalRName { get; set; }
        // il valore del tag al settaggio emette il segnale dei cambiamenti
        [DataMember]
        public Object Value
        {
            get { return _value; }
            // Order matters: the lock is taken first, SetChangeValue updates _value and raises
            // DataChanged, SetValueToValueHw then derives the raw value from the new _value, and
            // only then is ExecuteHardwareWrite raised, so its handlers see both values already
            // set. No range check is made here.
            set
            {
                _lockValue = true;
                SetChangeValue(value);
                SetValueToValueHw(_value);
                HardwareWrite();
            }
        }
        // il valore della hardware in acquisizione esegue la validazione del input e del range
        // emette l'accadimento del cambiamento di valore hardware
        public Object ValueHw
        {
            get { return _valueHw; }
            set
            {
                // Readings arriving while locked are discarded entirely, including _valueHw and
                // Status; nothing is queued for later.
                if (!_lockValue)
                {
                    SetValueHwToValue(value);
                }
            }
        }
        [DataMember]
        public Object DefValue { get; set; }
        [DataMember]
        public Object Oldvalue { get; set; }
        [DataMember]
        public TagState Status
        {
            get { return _status; }
            set
            {
                // StatusChanged fires only on an actual change, so a run of OK readings raises it
                // once.
                if (_status != value)
                {
                    _status = value;
                    if (StatusChanged != null)
                    {
                        StatusChanged(this, new EntityEventArgs<TagEntity>(this));
                    }
                }
            }
        }
        [DataMember]
        public String FeatureGroup { get; set; }
        [DataMember]
        public String Feature { get; set; }
        [DataMember]
        public String StatusMessage { get; set; }
        [DataMember]
        public String Insuser { get; set; }
        [DataMember]
        public object Reference { get; set; }
        public string Path
        {
            get { return GetPath(Name); }
        }
        [DataMember]
        public string StructDll { get => _structDll; set => _structDll = value; }

        /// <summary>
        /// Returns 0 for any type other than DoubleValue or IntValue; for those types a null Value
        /// also converts to 0.
        /// </summary>
        public double ValueDouble
        {
            get
            {
                double tmp = 0;
                if ((this.Type == TagType.DoubleValue) ||
                    (this.Type == TagType.IntValue))
                {
                    tmp = Convert.ToDouble(this.Value);
                }
                return tmp;
            }
        }
        public bool ValueBool
        {
            get
            {
                bool tmp = false;
                if (this.Type == TagType.BoolValue)
                {
                    tmp = Convert.ToBoolean(this.Value);
                }
                return tmp;
            }
        }
        public int ValueInt
        {
            get
            {
                int tmp = 0;
                // Only IntValue tags are read; any other type gives 0.
                if (this.Type == TagType.IntValue)
                {
                    tmp = Convert.ToInt32(this.Value);
                }
                return tmp;
            }
        }
        public uint ValueUInt32
        {
            get
            {
                uint tmp = 0;
                // Convert.ToUInt32 throws OverflowException when an IntValue tag holds a negative
                // value.
                if (this.Type == TagType.IntValue)
                {
                    tmp = Convert.ToUInt32(this.Value);
                }
                return tmp;
            }
        }

        /// <summary>
        /// Setta la proprietà di blocco della variabile _lockValue
        /// Questa proprietà inibisce l'aggiornamento della ValueHw senza il settaggio del valore della variabile
        /// Viene settata in automatico quando viene eseguito il set della proprietà Value.
        /// L'unica entità che puo settare questa variabile a false è la funzione "UnlockAfterWrite" in quanto
        /// ha il significato che la variabile è stata scritta su PLC
        /// </summary>
        public bool LockValue { get => _lockValue;  }

        #endregion Properties

        #region Event

        public event EntityEventHandler<TagEntity> DataChanged;
        public event EntityEventHandler<TagEntity> StatusChanged;
        public event EntityEventHandler<TagEntity> ExecuteHardwareWrite;

        #endregion Event

        #region Constructor

        public TagEntity()
        {

        }
        /// <summary>
        /// Backing fields are assigned directly where setters have side effects: going through
        /// Value would lock the copy and raise events, Type would reset Oldvalue, and Status could
        /// raise StatusChanged. The new instance starts with no event subscribers, and Value goes
        /// through CopyValue so a struct value gets its own object.
        /// </summary>
        public TagEntity(TagEntity src)
        {
            this.Alarm = src.Alarm;
            this.DateChange = src.DateChange;
            this.DateValue = src.DateValue;
            this.DefValue = src.DefValue;
            this.Description = src.Description;
            this.Enabled = src.Enabled;
            this.Feature = src.Feature;
            this.FeatureGroup = src.FeatureGroup;
            this.HardwareAddress = src.HardwareAddress;
            this.MaxValue = src.MaxValue;
            this.MinValue = src.MinValue;
            this.Name = src.Name;
            this.NodeName = src.NodeName;
            this._offset = src.Offset;
            this.Oldvalue = src.Oldvalue;
            this._scale = src.Scale;
            this._status = src.Status;
            this.StatusMessage = src.StatusMessage;
            this._stringLenght = src.StringLenght;
            this._type = src.Type;
            this._um = src.Um;
            this._value = CopyValue(src);
            this._valueHw = src.ValueHw;
            this.ValueNotScaled = src.ValueNotScaled;
            this.Workcenter = src.Workcenter;
            this.Send = src.Send;
            this.Save = src.Save;
            this.CurrentDate = src.CurrentDate;
            this.TimerInterval = src.TimerInterval;
            this.TimerEnabled = src.TimerEnabled;
            this.Reference = src.Reference;
            this.LngCode = src.LngCode;
            this.UiControl = src.UiControl;
            this.TranslatedName = src.TranslatedName;
            this.Insdate = src.Insdate;
            this.Insuser = src.Insuser;
            this.CurrentValue = src.CurrentValue;
            this._isFirstCicleHw = src.IsFirstCicleHw;
            this._structDll = src.StructDll;
            this.TagDispatchId = src.TagDispatchId;
            this.TagTrkInstanceId = src.TagTrkInstanceId;
            this.TagDispatchProg = src.TagDispatchProg;
            this.TagUpdateValueProg = src.TagUpdateValueProg;
            this.TagDispatchDate = src.TagDispatchDate;
            this.TagLogDateChange = src.TagLogDateChange;
            this._umInString = src.UmInString;
            this._lockValue = src.LockValue;
        }

        /// <summary>
        /// For a non-null StructValue, builds a new object from StructDll with
        /// ReflectionHelper.CreateInstance and copies each public instance field from the source
        /// value; field values that are references are shared, and properties or non-public fields
        /// are not copied. Any other value, including a null struct, is returned as the same
        /// reference.
        /// </summary>
        private object CopyValue(TagEntity t)
        {
            if (t.Type == TagType.StructValue && t.Value != null)
            {
                object target = ReflectionHelper.CreateInstance(t.StructDll);
                Type targetType = target.GetType();
                FieldInfo[] fields = targetType.GetFields(BindingFlags.Public | BindingFlags.Instance);
                foreach (FieldInfo campo in fields)
                {
                    campo.SetValue(target, campo.GetValue(t.Value));
                }
                return target;
            }
            else
            {
                return t.Value;
            }
        }

        #endregion Constructor

        #region Private Method

        /// <summary>
        /// Processes one raw reading: stores it in _valueHw, converts and validates it by type,
        /// sets Status, and calls SetChangeValueHw only when the converted value differs from the
        /// current Value. Out-of-range or too-long readings leave Value at its last accepted
        /// content. Conversion exceptions are not caught here and propagate to whoever assigned
        /// ValueHw.
        /// </summary>
        private void SetValueHwToValue(Object valuehw)
        {
            bool isValueOK = true;
            _valueHw = valuehw;
            if (valuehw != null)
            {
                switch (_type)
                {
                    case TagType.StringValue:
                        // Length is checked on the raw text before NUL characters are removed; the
                        // stripped text is what gets compared and stored, and a null _value
                        // compares as an empty string.
                        if (Convert.ToString(valuehw).Length <= _stringLenght)
                        {
                            SetOkStatus();
                            string tmpString = valuehw.ToString().Replace("\0", "");
                            if (!Convert.ToString(_value).Equals(tmpString))
                            {
                                SetChangeValueHw(tmpString);
                            }
                        }
                        else
                        {
                            SetMaxLenghtExceeded();
                        }
                        break;
                    case TagType.IntValue:
                        ValueNotScaled = valuehw;
                        // Example: raw 100 with Scale 0.5 and Offset 10 gives 60. Convert.ToInt32
                        // rounds half to even, so 60.5 becomes 60 and 61.5 becomes 62. A null
                        // Scale, Offset, MinValue or MaxValue converts to 0, so null bounds admit
                        // only 0.
                        double _entireValue = Convert.ToDouble(valuehw) * Convert.ToDouble(Scale) + Convert.ToDouble(Offset);
                        int tmp = Convert.ToInt32(_entireValue);
                        if ((Convert.ToDouble(MinValue) <= tmp) && (tmp <= Convert.ToDouble(MaxValue)))
                        {
                            SetOkStatus();
                            if ((_value == null) || (!(Convert.ToInt32(_value) == tmp)))
                            {
                                SetChangeValueHw(tmp);
                            }
                        }
                        else
                        {
                            // At most one of these checks can hold; Value keeps its previous
                            // content either way.
                            if (Convert.ToDouble(MinValue) > tmp)
                                SetOutOfDownRangeStatus();
                            if (Convert.ToDouble(MaxValue) < tmp)
                                SetOutOfUpRangeStatus();
                        }
                        break;
                    case TagType.DoubleValue:
                        ValueNotScaled = valuehw;
                        double tmp1 = Convert.ToDouble(valuehw) * Convert.ToDouble(Scale) + Convert.ToDouble(Offset);
                        // Rounding to six decimals keeps floating-point noise from counting as a
                        // change: raw 12.3456789 with Scale 1 and Offset 0 becomes 12.345679, and
                        // that rounded number is what the equality test and the range check use.
                        tmp1 = Math.Round(tmp1, 6);
                        if ((Convert.ToDouble(MinValue) <= tmp1) && (tmp1 <= Convert.ToDouble(MaxValue)))
                        {
                            SetOkStatus();
                            if ((_value == null) || (!(Convert.ToDouble(_value) == tmp1)))
                            {
                                SetChangeValueHw(tmp1);
                            }
                        }
                        else
                        {
                            if (Convert.ToDouble(MinValue) > tmp1)
                                SetOutOfDownRangeStatus();
                            if (Convert.ToDouble(MaxValue) < tmp1)
                                SetOutOfUpRangeStatus();
                        }
                        break;
                    case TagType.BoolValue:
                        bool hwValue = Convert.ToBoolean(valuehw);
                        // Convert.ToBoolean of a null _value gives false, so the explicit null
                        // test below makes sure the first reading is stored even when it is false.
                        bool currentValue = Convert.ToBoolean(_value);
                        SetOkStatus();
                        if ((_value == null) || (!(currentValue == hwValue)))
                        {
                            SetChangeValueHw(hwValue);
                        }
                        break;
                    case TagType.StructValue:
                        SetOkStatus();
                        // The comparison uses the current value's own Equals; for a class without
                        // an override that is reference equality, so each new object counts as a
                        // change.
                        if ((_value == null) || (!_value.Equals(valuehw)))
                        {
                            SetChangeValueHw(valuehw);
                        }
                        break;
                    default:
                        isValueOK = false;
                        // Unlisted types, such as FloatValue, are treated as reading errors.
                        SetReadingErrorStatus();
                        break;
                }
            }
            else
            {
                SetReadingErrorStatus();
                isValueOK = false;
            }
            // Out-of-range and too-long readings still count as valid here and end the first
            // cycle, while a null reading or an unhandled type keeps it open.
            if (isValueOK)
                _isFirstCicleHw = false;
        }

        /// <summary>
        /// Inverse of the reading scale, raw = (value - Offset) / Scale: with Offset 10 and Scale
        /// 0.5, a Value of 60 gives raw 100. A null Scale or Offset makes the lifted arithmetic
        /// null, which Convert.ToInt32 turns into 0 for IntValue and which is stored as null for
        /// DoubleValue. Other types pass the value through as is.
        /// </summary>
        private void SetValueToValueHw(Object value)
        {
            switch (_type)
            {
                case TagType.IntValue:
                    _valueHw = Convert.ToInt32((Convert.ToDouble(value) - _offset) / _scale);//non scalati!
                    break;
                case TagType.DoubleValue:
                    _valueHw = (Convert.ToDouble(value) - _offset) / _scale;//non scalati!
                    break;
                default:
                    _valueHw = value;
                    break;
            }
        }

        /// <summary>
        /// These status helpers go through the Status property, so StatusChanged fires whenever the
        /// state actually changes, and each pairs the state with a fixed message.
        /// </summary>
        private void SetOkStatus()
        {
            this.Status = TagState.Ok;
            this.StatusMessage = "Reading OK";
        }

        private void SetOutOfDownRangeStatus()
        {
            this.Status = TagState.OutOfDownRange;
            this.StatusMessage = "Reading error: out of range, return to last value.";
        }

        private void SetOutOfUpRangeStatus()
        {
            this.Status = TagState.OutOfUpRange;
            this.StatusMessage = "Reading error: out of range, return to last value.";
        }

        private void SetReadingErrorStatus()
        {
            this.Status = TagState.ReadingError;
            this.StatusMessage = "Reading error!!";
        }

        private void SetMaxLenghtExceeded()
        {
            this.Status = TagState.MaxLenghtExceeded;
            this.StatusMessage = "Reading error: Max lenght exceeded";
        }

        /// <summary>
        /// Checks a proposed value against type and limits without storing it. The Value setter
        /// does not call it, so checking before a write is up to the caller. Any conversion
        /// exception yields false, as does an unlisted type. For BoolValue, "0" and "1" become
        /// "false" and "true" because Convert.ToBoolean parses only the words; null converts to
        /// false and is accepted. IntValue bounds go through Convert.ToInt32, so MaxValue 9.6
        /// allows 10.
        /// </summary>
        public bool ValueValidator(Object newValue)
        {
            bool res = false;
            try
            {
                switch (this._type)
                {
                    case TagType.BoolValue:
                        if (newValue != null)
                        {
                            if (newValue.ToString() == "0")
                                newValue = "false";
                            else if (newValue.ToString() == "1")
                                newValue = "true";
                        }
                        bool isBool = Convert.ToBoolean(newValue);
                        res = true;
                        break;
                    case TagType.DoubleValue:
                        Double dtmp = Convert.ToDouble(newValue);
                        res = ((Convert.ToDouble(MinValue) <= dtmp) && (Convert.ToDouble(MaxValue) >= dtmp));
                        break;
                    case TagType.StringValue:
                        String stmp = Convert.ToString(newValue);
                        res = (stmp.Length <= _stringLenght);
                        break;
                    case TagType.IntValue:
                        int itmp = Convert.ToInt32(newValue);
                        res = ((Convert.ToInt32(MinValue) <= itmp) && (!(Convert.ToInt32(MaxValue) < itmp)));
                        break;
                    case TagType.StructValue:
                        res = true;
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Builds a readable hint of allowed input. FloatValue, StructValue and unlisted types give
        /// an empty string, and a null bound prints as empty text, e.g. "Range:  - 100".
        /// </summary>
        public String GetLimitation()
        {
            String tmp = String.Empty;
            switch (this.Type)
            {
                case TagType.BoolValue:
                    tmp = "Range: 0 - 1";
                    break;
                case TagType.DoubleValue:
                case TagType.IntValue:
                    tmp = "Range: " + this.MinValue + " - " + this.MaxValue;
                    break;
                case TagType.StringValue:
                    tmp = "Max " + _stringLenght + " char.";
                    break;
                case TagType.FloatValue:
                case TagType.StructValue:
                default:
                    break;
            }
            return tmp;
        }

        /// <summary>
        /// Copies this tag's state into an existing instance, which keeps its own event
        /// subscribers. Status, Scale, Offset and most other members go through public setters, so
        /// StatusChanged can fire on the target. Type and Value are written to the fields, avoiding
        /// SetType and the write path. The target's lock and first-cycle flags stay as they were,
        /// and Value is shared rather than struct-copied.
        /// </summary>
        public void CopyTo(ref TagEntity intag)
        {
            intag.Alarm = this.Alarm;
            intag.DateChange = this.DateChange;
            intag.DateValue = this._dateValue;
            intag.DefValue = this.DefValue;
            intag.Description = this.Description;
            intag.Enabled = this.Enabled;
            intag.Feature = this.Feature;
            intag.FeatureGroup = this.FeatureGroup;
            intag.HardwareAddress = this.HardwareAddress;
            intag.MaxValue = this.MaxValue;
            intag.MinValue = this.MinValue;
            intag.Name = this.Name;
            intag.NodeName = this.NodeName;
            intag.Offset = this._offset;
            intag.Oldvalue = this.Oldvalue;
            intag.Scale = this._scale;
            intag.Status = this._status;
            intag.StatusMessage = this.StatusMessage;
            intag.StringLenght = this._stringLenght;
            intag._type = this._type;
            intag.Um = this._um;
            intag._value = this._value;
            intag._valueHw = this._valueHw;
            intag.ValueNotScaled = this.ValueNotScaled;
            intag.Workcenter = this.Workcenter;
            intag.Send = this.Send;
            intag.Save = this.Save;
            intag.CurrentDate = this.CurrentDate;
            intag.TimerInterval = this.TimerInterval;
            intag.TimerEnabled = this.TimerEnabled;
            intag.Reference = this.Reference;
            intag.LngCode = this.LngCode;
            intag.UiControl = this.UiControl;
            intag.TranslatedName = this.TranslatedName;
            intag.Insdate = this.Insdate;
            intag.Insuser = this.Insuser;
            intag.CurrentValue = this.CurrentValue;
            intag.StructDll = this._structDll;
            intag.TagDispatchId = this.TagDispatchId;
            intag.TagTrkInstanceId = this.TagTrkInstanceId;
            intag.TagDispatchProg = TagDispatchProg;
            intag.TagUpdateValueProg = this.TagUpdateValueProg;
            intag.TagDispatchDate = this.TagDispatchDate;
            intag.TagLogDateChange = this.TagLogDateChange;
            intag.UmInString = this._umInString;
        }
        /// <summary>
        /// Raised only when a handler is attached; the handler receives this tag with Value and the
        /// back-computed ValueHw already set.
        /// </summary>
        private void HardwareWrite()
        {
            if (ExecuteHardwareWrite != null)
            {
                ExecuteHardwareWrite(this, new EntityEventArgs<TagEntity>(this));
            }
        }
        /// <summary>
        /// Write-path update: it always raises DataChanged, even when the new value equals the old
        /// one. For BoolValue the value is coerced with Convert.ToBoolean; a null leaves _value
        /// unchanged, although Oldvalue and both dates are still updated.
        /// </summary>
        private void SetChangeValue(Object value)
        {
            DateChange = new Nullable<DateTime>(DateTime.Now);
            DateValue = DateTime.Now;
            Oldvalue = _value;
            if (_type == TagType.BoolValue)
            {
                if (value != null)
                {
                    _value = Convert.ToBoolean(value);
                }
            }
            else
            {
                _value = value;
            }

            RaiseEventDataChange();
        }
        /// <summary>
        /// Reading-side counterpart of SetChangeValue. Its callers invoke it only after finding a
        /// difference, and it holds back DataChanged until the first valid hardware reading has
        /// completed.
        /// </summary>
        private void SetChangeValueHw(Object value)
        {
            DateChange = new Nullable<DateTime>(DateTime.Now);
            DateValue = DateTime.Now;
            Oldvalue = _value;
            _value = value;
            if (_type == TagType.BoolValue)
            {
                if (value != null)
                {
                    _value = Convert.ToBoolean(value);
                }
            }
            else
            {
                _value = value;
            }
            if (!_isFirstCicleHw)
            {
                RaiseEventDataChange();
            }
        }
        /// <summary>
        /// Counts value changes; after UInt64.MaxValue it wraps to 0 rather than overflowing.
        /// </summary>
        private void SetUpdateValueProg()
        {
            if (TagUpdateValueProg < UInt64.MaxValue)
                TagUpdateValueProg++;
            else
                TagUpdateValueProg = 0;
        }
        /// <summary>
        /// The counter is bumped before handlers run, so they see the new TagUpdateValueProg; it
        /// increments even when no handler is attached.
        /// </summary>
        private void RaiseEventDataChange()
        {
            SetUpdateValueProg();
            if (DataChanged != null)
            {
                DataChanged(this, new EntityEventArgs<TagEntity>(this));
            }
        }
        /// <summary>
        /// Changing the type resets Oldvalue to a neutral value of the matching kind: 0 for
        /// numbers, false for booleans and an empty string otherwise. Value itself is not
        /// converted.
        /// </summary>
        private void SetType(TagType value)
        {
            _type = value;
            switch (value)
            {
                case TagType.IntValue:
                case TagType.DoubleValue:
                    this.Oldvalue = 0;
                    break;
                case TagType.BoolValue:
                    this.Oldvalue = false;
                    break;
                default:
                    this.Oldvalue = String.Empty;
                    break;
            }
        }
        /// <summary>
        /// For Name Line1\Motor\Speed it returns Speed. A name without a backslash is returned
        /// whole, and a null or empty name gives an empty string. The result is also kept in
        /// _onlyName.
        /// </summary>
        private string GetOnlyName()
        {
            if (!string.IsNullOrEmpty(this.Name))
            {
                string separator = "\\";
                int _index = this.Name.LastIndexOf(separator);
                _onlyName = _index >= 0 ? this.Name.Substring(_index + 1) : this.Name;
                return _onlyName;
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Returns everything before the last backslash, so Line1\Motor\Speed gives Line1\Motor.
        /// With no backslash LastIndexOf returns -1 and Substring throws, as it does for a null
        /// name; the exception is swallowed and an empty string returned.
        /// </summary>
        private string GetPath(string _name)
        {
            string res = "";
            try
            {

                res = _name.Substring(0, _name.LastIndexOf("\\"));
            }
            catch
            {

            }
            return res;
        }

        #endregion Private Method

        #region Implementation of IDispatchableTypeProvider

        /// <summary>
        /// Ottiene tutti i tipi di dato che implementano l'interfaccia IDispatchable
        /// contenuti negli assembly presenti nella cartella dell'eseguibile
        /// </summary>
        /// <returns>The registered dispatchable data types.</returns>
        public static IEnumerable<Type> GetDispatchableTypes()
        {
            List<Type> allTypes = new List<Type>();
            try
            {
                // Looks only at the top level of the entry assembly's folder, at files whose name
                // contains "Entit" and ends in .dll. Assembly.GetEntryAssembly can be null in some
                // hosts; the resulting exception is logged and an empty list returned.
                string _dirToLook = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                DirectoryInfo directoryToLook = new DirectoryInfo(_dirToLook);
                FileInfo[] assemblyFilesInfo = directoryToLook.GetFiles("*Entit*.dll", SearchOption.TopDirectoryOnly);
                Type myInterfaceType = typeof(IDispatchable);
                // AppDomain.CreateDomain is supported only on .NET Framework; on other runtimes it
                // throws, and the method logs the error and returns an empty list.
                var tempDomain = AppDomain.CreateDomain("TempAssemblyAD");
                //used to load and unload assembly
                foreach (FileInfo assemblyFileInfo in assemblyFilesInfo)
                {
                    AssemblyName an = AssemblyName.GetAssemblyName(assemblyFileInfo.FullName);
                    Assembly assembly = tempDomain.Load(an);
                    // Keeps every type assignable to IDispatchable except the interface itself. If
                    // Load or GetTypes throws, the scan stops at that file and the types gathered
                    // so far are returned after logging.
                    allTypes.AddRange(assembly.GetTypes().Where(t => (t != null) && (t != myInterfaceType) && (myInterfaceType.IsAssignableFrom(t))));
                }
                AppDomain.Unload(tempDomain);
            }
            catch (Exception err)
            {
                Log4NetWrapper.Log.Error("GetDispatchableTypes error ", err);
            }
            var dispatchableTypes = allTypes;
            return dispatchableTypes.AsEnumerable<Type>();
        }

        #endregion IDispatchableTypeProvider

        /// <summary>
        /// Questo metodo viene chimato per ripristinare la capacità della variabili di aggiornare il valore dell'hardware
        /// </summary>
        public void UnlockAfterWrite()
        {
            // Only the flag is cleared; readings dropped while locked are not replayed, and the
            // next reading to arrive updates Value.
            _lockValue = false;

        }
        /// <summary>
        /// Returns Name, which may be null.
        /// </summary>
        public override String ToString()
        {
            return this.Name;
        }
    }
    /// <summary>
    /// Exposes a method taking an ICustomAttributeProvider that returns the same list as
    /// TagEntity.GetDispatchableTypes; each call rescans the folder.
    /// </summary>
    public static class GetKnowTypeHelper
    {
        /// <summary>
        /// The get know types.
        /// </summary>
        /// <param name="provider">
        /// The provider.
        /// </param>
        public static IEnumerable<Type> GetKnownTypes(ICustomAttributeProvider provider)
        {
            return TagEntity.GetDispatchableTypes();
        }
    }
}
