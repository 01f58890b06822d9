/*
 * Attaches unit-of-measure data to fields. Each use records a dimension, a unit system, a base
 * unit, a numeric scale and a display symbol, all fixed at construction and exposed read-only. The
 * SYMBOL_ constants supply the symbol text. They are const so they can be passed as attribute
 * arguments, which C# requires to be compile-time constants. The class has default internal
 * access, so only code in this assembly can apply it or refer to its constants.
 */
using System;

namespace Evmelia.ObroBex.Entities.Base.ApplicationEnums
  {
  [AttributeUsage(AttributeTargets.Field)]
  class UoMAttribute : Attribute
    {
    /// <summary>
    /// Symbols are case-sensitive text, so "K" and "kg", or "m" and "mm", are distinct values.
    /// </summary>
    internal const string SYMBOL_S="s";
    internal const string SYMBOL_MS="ms";
    //
    internal const string SYMBOL_PIECES="pcs";
    internal const string SYMBOL_I="i";
    internal const string SYMBOL_PERCENTAGE="%";
    internal const string SYMBOL_PercentagePer100 = "%/100";
    internal const string SYMBOL_NONE="";
    //
    internal const string SYMBOL_METER="m";
    internal const string SYMBOL_MM="mm";
    internal const string SYMBOL_MICRON="um";
    /// <summary>
    /// Several symbols contain non-ASCII characters, such as superscripts and the degree sign. The
    /// source file's encoding must keep them, or the constant strings change.
    /// </summary>
    internal const string SYMBOL_METER2="m²";
    internal const string SYMBOL_MM2="mm²";
    internal const string SYMBOL_METER3="m³";
    internal const string SYMBOL_MM3="mm³";
    internal const string SYMBOL_LITER="l";
    internal const string SYMBOL_KG="kg";
    internal const string SYMBOL_TON="t";
    internal const string SYMBOL_NEWTON="N";
    internal const string SYMBOL_GRAM="g";
    internal const string SYMBOL_RAD="rad";
    internal const string SYMBOL_ARC_DEGREE="°";
    internal const string SYMBOL_AMPERE="A";
    internal const string SYMBOL_VOLTAGE="V";
    internal const string SYMBOL_WATT="W";
    internal const string SYMBOL_KWATT="kW";
    internal const string SYMBOL_HZ="Hz";
    internal const string SYMBOL_KHZ="kHz";
    internal const string SYMBOL_KELVIN="K";
    internal const string SYMBOL_CELSIUS="°C";
    internal const string SYMBOL_FAHRENHEIT="°F";
    internal const string SYMBOL_LB="lb";
    internal const string SYMBOL_Inch="in";
    internal const string SYMBOL_Foot="ft";    
    internal const string SYMBOL_Inch2="in²";
    internal const string SYMBOL_Inch3="in³";
    internal const string SYMBOL_InchPerS = "in/s";
    internal const string SYMBOL_InchPerMin = "in/min";
    internal const string SYMBOL_FootPerS = "ft/s";
    internal const string SYMBOL_FootPerMin = "ft/min";
    internal const string SYMBOL_InchPerS2 = "in/s²";
    internal const string SYMBOL_FootPerS2 = "ft/s²";
    internal const string SYMBOL_InchPerZ="in/Z";
    internal const string SYMBOL_InchPerRev = "in/rev";
    internal const string SYMBOL_M_PER_S = "m/s";
    internal const string SYMBOL_MM_PER_S = "mm/s";
    internal const string SYMBOL_M_PER_MIN = "m/min";
    internal const string SYMBOL_MM_PER_MIN = "mm/min";
    internal const string SYMBOL_M_PER_HOUR = "m/h";
    internal const string SYMBOL_RAD_PER_S = "rad/s";
    internal const string SYMBOL_RPS="rps";
    internal const string SYMBOL_RPM="rpm";
    internal const string SYMBOL_ARC_DEGREE_PER_S="°/s";
    internal const string SYMBOL_M_PER_S2 = "m/s²";
    internal const string SYMBOL_MM_PER_S2 = "mm/s²";
    internal const string SYMBOL_M_PER_MIN2 = "m/min²";
    internal const string SYMBOL_RAD_PER_S2 = "rad/s²";
    internal const string SYMBOL_ARC_DEGREE_PER_S2 = "°/s²";
    internal const string SYMBOL_TON_PER_MM="t/mm";
    internal const string SYMBOL_GRAM_PER_M2="g/m²";
    internal const string SYMBOL_KG_PER_M2 = "kg/m²";
    internal const string SYMBOL_KG_PER_MM2 = "kg/mm²";
    internal const string SYMBOL_NEWTON_PER_M2 = "N/m²";
    internal const string SYMBOL_NEWTON_PER_MM2 = "N/mm²";
    internal const string SYMBOL_MmPerZ = "mm/Z";
    internal const string SYMBOL_KG_PER_MIN="kg/min";
    internal const string SYMBOL_PH="pH";
    internal const string SYMBOL_DM3_PER_H="dm³/H";
    internal const string SYMBOL_DM3_PER_MIN="dm³/min";
    internal const string SYMBOL_GRAM_PER_LITER="g/l";
    internal const string SYMBOL_MPerRev = "m/rev";
    internal const string SYMBOL_MmPerRev = "mm/rev";
    internal const string SYMBOL_PPR = "ppr";
    internal const string SYMBOL_PPM = "ppm";
    internal const string SYMBOL_PPMM = "ppmm";    
    //
    private UoMDimension _dimension;
    private UoMSystem _umsystem;
    private UoM _baseUM;
    /// <summary>
    /// Stored exactly as passed. Nothing in this class reads it or converts with it.
    /// </summary>
    private double _scaleUM;
    private string _symbol;
    //
    public UoMDimension Dimension
      {
      get
        {
        return _dimension;
        }
      }
    public UoMSystem Umsystem
      {
      get
        {
        return _umsystem;
        }
      }
    public UoM BaseUM
      {
      get
        {
        return _baseUM;
        }
      }
    public double ScaleUM
      {
      get
        {
        return _scaleUM;
        }
      }
    public string Symbol
      {
      get
        {
        return _symbol;
        }
      }
    /// <summary>
    /// All five values are positional and required, because no property is settable through a named
    /// argument.
    /// </summary>
    public UoMAttribute(UoMDimension dimension, UoMSystem umsystem, UoM umbase, double scaleUM, string symbol)
      {
      _dimension = dimension;
      _umsystem = umsystem;
      _baseUM = umbase;
      _scaleUM = scaleUM;
      _symbol = symbol;
      }
    }
  }
