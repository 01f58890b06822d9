/*
 * Builds view-models from tag entities: the static factory picks a typed TagEntityVM<T> from the
 * tag's type, converts the raw value to T and copies the descriptive fields. Views bind to the
 * result and are told through PropertyChanged only when Value changes. UpdateFields later copies
 * newer data into this view-model from another one of the same type and name.
 */
using Evmelia.ObroBex.Entities.Tracking.ApplicationEnums;
using System;
using System.ComponentModel;

namespace Evmelia.ObroBex.Entities.Tracking.TagVM
{
  public abstract class TagEntityBaseVM : INotifyPropertyChanged
  {

    public static TagEntityBaseVM CreateTagEntityVM(TagEntity tag)
    {
      TagEntityBaseVM tagVM;
      // Bool, double, int and string values are converted with Convert, and struct values are kept
      // as the raw object. Only double tags copy MinValue and MaxValue. Any other type throws.
      if (tag.Type == TagType.BoolValue)
        tagVM = new TagEntityVM<bool>() { Value = Convert.ToBoolean(tag.Value) };
      else if (tag.Type == TagType.DoubleValue)
        tagVM = new TagEntityVM<double>() { Value = Convert.ToDouble(tag.Value), MinValue = tag.MinValue, MaxValue = tag.MaxValue };
      else if (tag.Type == TagType.IntValue)
        tagVM = new TagEntityVM<Int32>() { Value = Convert.ToInt32(tag.Value) };
      else if (tag.Type == TagType.StringValue)
        tagVM = new TagEntityVM<string>() { Value = Convert.ToString(tag.Value) };
      else if (tag.Type == TagType.StructValue)
        tagVM = new TagEntityVM<object>() { Value = tag.Value };
      else throw new ArgumentOutOfRangeException("tag.Type");
      tagVM.Name = tag.Name;
      tagVM.WorkCenter = tag.Workcenter;
      tagVM.TranslatedName = tag.TranslatedName;
      tagVM.StringUM = tag.UmInString;
      tagVM.OriginalTag = tag;                       
      return tagVM;
    }

    public abstract Type ValueType { get; }
    public string Name { get; protected set; }
    public string WorkCenter { get; protected set; }
    /// <summary>
    /// per la view: restituisce il nome del tag con ':'
    /// </summary>
    public string NameString { get { return Name + ":"; } }
    public string TranslatedName { get; protected set; }
    public string StringUM { get; protected set; }
    public double? MinValue { get; protected set; }
    public double? MaxValue { get; protected set; }
    public TagEntity OriginalTag { get; protected set; }

    public abstract string ValueString { get; }

    public event PropertyChangedEventHandler PropertyChanged;
    protected void NotifyTagValueChanged(String propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    public abstract void UpdateFields(TagEntityBaseVM tag);
  }

  public class TagEntityVM<T> : TagEntityBaseVM
  {
    private T _value;

    public override Type ValueType
    {
      get { return typeof(T); }
    }
    public T Value
    {
      get { return _value; }
      internal set
      {
        // Raises the event only on a real change: null to null is silent, null to a value fires,
        // and otherwise Equals decides.
        if ((_value == null && value != null) || (_value != null && !_value.Equals(value)))
        {
          _value = value;
          NotifyTagValueChanged("Value");
        }
      }
    }
    public override string ValueString { get { return _value.ToString(); } }

    public override void UpdateFields(TagEntityBaseVM tag)
    {
      // The incoming tag must be non-null and have the same T and the same Name, or an exception
      // is thrown before anything is copied.
      if (tag == null) throw new ArgumentNullException("tag");
      if (ValueType != tag.ValueType) throw new ArgumentNullException("tag.ValueType");
      TagEntityVM<T> typedTag = tag as TagEntityVM<T>;
      if (typedTag == null) throw new InvalidOperationException("tag as TagEntityVM<T> == null");
      if (typedTag.Name != Name) throw new ArgumentOutOfRangeException("specTag.Name != this.Name");
      // Goes through the Value setter so bound views are notified. The other copied fields raise
      // no event, and Name, StringUM and OriginalTag are left as they are.
      this.Value = typedTag.Value;
      this.WorkCenter = typedTag.WorkCenter;
      this.TranslatedName = typedTag.TranslatedName;
      this.MinValue = typedTag.MinValue;
      this.MaxValue = typedTag.MaxValue;
    }
  }
}
