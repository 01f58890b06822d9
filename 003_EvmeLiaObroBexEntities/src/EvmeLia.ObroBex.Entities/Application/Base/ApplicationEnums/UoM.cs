/*
 * Defines the catalogue of units of measure as the UoM enum. Each member carries a UoM attribute
 * with five arguments: its dimension, its measurement system, the base unit of its family, a scale
 * factor against that base, and a display symbol. Units of one family share a base and differ only
 * by that factor. For example, kg carries 1000 against Gram, so 2 kg corresponds to 2 × 1000 =
 * 2000 g. UoMDimension and UoMSystem, declared after UoM, are the vocabularies the first two
 * attribute arguments draw on.
 */
namespace Evmelia.ObroBex.Entities.Base.ApplicationEnums
{
    using System;
    using System.Runtime.Serialization;
    using Evmelia.ObroBex.Entities.Base.Language;
    using Evmelia.ObroBex.Entities.Base.Application;

    /// <summary>
    /// Every member has EnumMember with no Value set, so DataContractSerializer writes each value
    /// as its member name. Renaming a member therefore changes the serialised form, and the
    /// namespace URI is part of that contract too.
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/UoM/")]
    public enum UoM
    {
        #region No dimension, pieces
        /// <summary>
        /// None is 0, so it is also the value of any unassigned UoM variable. It names itself as
        /// base, with factor 1 and an empty symbol.
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.None, UoMSystem.Generic, UoM.None, 1, "")]
        None = 0,
        [EnumMember]
        [UoM(UoMDimension.None, UoMSystem.Generic, UoM.Pieces, 1, "pcs")]
        Pieces = 1,
        [EnumMember]
        [UoM(UoMDimension.None, UoMSystem.Generic, UoM.None, 1, "i")]
        i = 2,
        #endregion

        #region Percentage
        [EnumMember]
        [UoM(UoMDimension.Percentage, UoMSystem.Generic, UoM.PercentagePer100, 1, "%/100")]
        PercentagePer100 = 3,
        /// <summary>
        /// Percentage is scaled by 0.01 against the PercentagePer100 base, so 50 % corresponds to
        /// 0.5 in that base.
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.Percentage, UoMSystem.Generic, UoM.PercentagePer100, 0.01, "%")]
        Percentage = 4,
        #endregion

        #region Time
        [EnumMember]
        [UoM(UoMDimension.Time, UoMSystem.Generic, UoM.Sec, 1, "s")]
        Sec = 10,
        /// <summary>
        /// msec counts 0.001 of the Sec base, so 250 ms × 0.001 = 0.25 s.
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.Time, UoMSystem.Generic, UoM.Sec, 0.001, "ms")]
        msec = 11,
        #endregion

        #region Weight
        [EnumMember]
        [UoM(UoMDimension.Weight, UoMSystem.SI, UoM.Gram, 1d, "g")]
        Gram = 20,
        /// <summary>
        /// Weight uses Gram as base, so kg carries 1000 and Ton carries 1 000 000. For example, 1.5
        /// t × 1 000 000 = 1 500 000 g.
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.Weight, UoMSystem.SI, UoM.Gram, 1000d, "kg")]
        kg = 23,
        [EnumMember]
        [UoM(UoMDimension.Weight, UoMSystem.SI, UoM.Gram, 1000000d, "t")]
        Ton = 26,
        #endregion

        #region Force
        [EnumMember]
        [UoM(UoMDimension.Force, UoMSystem.SI, UoM.Gram, 0.101971621298, "N")]
        Newton = 49,
        #endregion

        #region Length
        [EnumMember]
        [UoM(UoMDimension.Length, UoMSystem.SI, UoM.Meter, 1d, "m")]
        Meter = 50,
        [EnumMember]
        [UoM(UoMDimension.Length, UoMSystem.SI, UoM.Meter, 0.001d, "mm")]
        Millimeter = 53,
        [EnumMember]
        [UoM(UoMDimension.Length, UoMSystem.SI, UoM.Meter, 0.000001d, "um")]
        Micron = 56,
        #endregion

        #region Area
        [EnumMember]
        [UoM(UoMDimension.Area, UoMSystem.SI, UoM.Meter2, 1d, "m²")]
        Meter2 = 70,
        /// <summary>
        /// Area factors are the squared length factors: 0.001² = 0.000001 for mm² against m².
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.Area, UoMSystem.SI, UoM.Meter2, 0.000001, "mm²")]
        Mm2 = 73,
        #endregion

        #region Volume
        [EnumMember]
        [UoM(UoMDimension.Volume, UoMSystem.SI, UoM.Meter3, 1, "m³")]
        Meter3 = 90,
        /// <summary>
        /// Volume factors are the cubed length factors: 0.001³ = 1e-9 for mm³ against m³.
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.Volume, UoMSystem.SI, UoM.Meter3, 0.000000001d, "mm³")]
        Mm3 = 93,
        /// <summary>
        /// 1d / 1000 is evaluated in double and gives 0.001 m³ per litre. Integer 1 / 1000 would
        /// truncate to 0, and the same 1d lead keeps the other fractional factors below out of
        /// integer division.
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.Volume, UoMSystem.SI, UoM.Meter3, 1d / 1000, "l")]
        Liter = 100,
        #endregion

        #region Angle
        [EnumMember]
        [UoM(UoMDimension.Angle, UoMSystem.Generic, UoM.Rad, 1, "rad")]
        Rad = 110,
        /// <summary>
        /// Math.PI / 180 ≈ 0.017453 rad per degree, so 90° × 0.017453 ≈ 1.5708 rad.
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.Angle, UoMSystem.Generic, UoM.Rad, Math.PI / 180, "°")]
        ArcDegree = 115,
        #endregion

        #region Current
        [EnumMember]
        [UoM(UoMDimension.Current, UoMSystem.Generic, UoM.Ampere, 1, "A")]
        Ampere = 120,
        #endregion

        #region Voltage
        [EnumMember]
        [UoM(UoMDimension.Voltage, UoMSystem.Generic, UoM.Voltage, 1, "V")]
        Voltage = 125,
        #endregion

        #region Power
        [EnumMember]
        [UoM(UoMDimension.Power, UoMSystem.Generic, UoM.Watt, 1, "W")]
        Watt = 130,
        [EnumMember]
        [UoM(UoMDimension.Power, UoMSystem.Generic, UoM.Watt, 1000, "kW")]
        kWatt = 131,
        #endregion

        #region Frequency
        [EnumMember]
        [UoM(UoMDimension.Frequency, UoMSystem.Generic, UoM.Hz, 1, "Hz")]
        Hz = 140,
        [EnumMember]
        [UoM(UoMDimension.Frequency, UoMSystem.Generic, UoM.Hz, 1000, "kHz")]
        kHz = 141,
        #endregion

        #region Temperature 
        /// <summary>
        /// Kelvin, Celsius and Fahrenheit each name themselves as base with factor 1, and they sit
        /// in three different systems. So no factor here relates K, °C and °F to one another.
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.Temperature, UoMSystem.Generic, UoM.Kelvin, 1, "K")]
        Kelvin = 150,
        [EnumMember]
        [UoM(UoMDimension.Temperature, UoMSystem.SI, UoM.Celsius, 1, "°C")]
        Celsius = 151,
        [EnumMember]
        [UoM(UoMDimension.Temperature, UoMSystem.UK, UoM.Fahrenheit, 1, "°F")]
        Fahrenheit = 152,
        #endregion

        #region LinSpeed
        [EnumMember]
        [UoM(UoMDimension.LinSpeed, UoMSystem.SI, UoM.MeterPerS, 1, "m/s")]
        MeterPerS = 160,
        /// <summary>
        /// One metre per minute is 1/60 ≈ 0.016667 m/s.
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.LinSpeed, UoMSystem.SI, UoM.MeterPerS, 1d / 60, "m/min")]
        MeterPerMin = 161,
        [EnumMember]
        [UoM(UoMDimension.LinSpeed, UoMSystem.SI, UoM.MeterPerS, 1d / 3600, "m/h")]
        MeterPerHour = 162,
        [EnumMember]
        [UoM(UoMDimension.LinSpeed, UoMSystem.SI, UoM.MeterPerS, 0.001, "mm/s")]
        MmPerS = 163,
        /// <summary>
        /// 1d / 60 / 1000 ≈ 1.6667e-5 m/s per mm/min. The chain runs left to right in double
        /// because of the leading 1d.
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.LinSpeed, UoMSystem.SI, UoM.MeterPerS, 1d / 60 / 1000, "mm/min")]
        MmPerMin = 164,
        #endregion

        #region LinAcc
        [EnumMember]
        [UoM(UoMDimension.LinAcc, UoMSystem.SI, UoM.MeterPerS2, 1, "m/s²")]
        MeterPerS2 = 180,
        /// <summary>
        /// A minute squared is 60 × 60 seconds squared, hence 1d / 3600 for m/min² against m/s².
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.LinAcc, UoMSystem.SI, UoM.MeterPerS2, 1d / 3600, "m/min²")]
        MeterPerMin2 = 181,
        [EnumMember]
        [UoM(UoMDimension.LinAcc, UoMSystem.SI, UoM.MeterPerS2, 0.001, "mm/s²")]
        MmPerS2 = 182,
        #endregion

        #region AngSpeed
        [EnumMember]
        [UoM(UoMDimension.AngSpeed, UoMSystem.Generic, UoM.RadPerS, 1, "rad/s")]
        RadPerS = 200,
        [EnumMember]
        [UoM(UoMDimension.AngSpeed, UoMSystem.Generic, UoM.RadPerS, Math.PI * 2, "rps")]
        Rps = 201,
        /// <summary>
        /// Rps uses 2π rad per revolution, and Rpm divides that by 60. So 3000 rpm × 0.10472 ≈
        /// 314.16 rad/s.
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.AngSpeed, UoMSystem.Generic, UoM.RadPerS, Math.PI * 2 / 60, "rpm")]
        Rpm = 202,
        [EnumMember]
        [UoM(UoMDimension.AngSpeed, UoMSystem.Generic, UoM.RadPerS, Math.PI / 180, "°/s")]
        ArcDegreePerS = 205,
        #endregion

        #region AngAcc
        [EnumMember]
        [UoM(UoMDimension.AngAcc, UoMSystem.Generic, UoM.RadPerS2, 1, "rad/s²")]
        RadPerS2 = 210,
        [EnumMember]
        [UoM(UoMDimension.AngAcc, UoMSystem.Generic, UoM.RadPerS2, Math.PI / 180, "°/s²")]
        ArcDegreePerS2 = 215,
        #endregion

        #region LinWeight
        [EnumMember]
        [UoM(UoMDimension.LinWeight, UoMSystem.SI, UoM.TonPerMm, 1d, "t/mm")]
        TonPerMm = 220,
        #endregion

        #region AreaWeight
        [EnumMember]
        [UoM(UoMDimension.AreaWeight, UoMSystem.SI, UoM.gPerM2, 1, "g/m²")]
        gPerM2 = 230,
        [EnumMember]
        [UoM(UoMDimension.AreaWeight, UoMSystem.SI, UoM.gPerM2, 1000, "kg/m²")]
        kgPerM2 = 231,
        /// <summary>
        /// 1 kg/mm² is 1000 g spread over 0.000001 m², hence 1000d × 1000 × 1000 = 1e9 g/m²,
        /// computed in double.
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.AreaWeight, UoMSystem.SI, UoM.gPerM2, 1000d * 1000 * 1000, "kg/mm²")]
        kgPerMm2 = 232,
        #endregion

        #region Pressure
        [EnumMember]
        [UoM(UoMDimension.Pressure, UoMSystem.Generic, UoM.NewtonPerM2, 1, "N/m²")]
        NewtonPerM2 = 233,
        /// <summary>
        /// 1000 * 1000 is an int product, 1 000 000, which fits in int: 1 N/mm² equals 1e6 N/m².
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.Pressure, UoMSystem.Generic, UoM.NewtonPerM2, 1000 * 1000, "N/mm²")]
        NewtonPerMm2 = 234,
        #endregion

        #region Concentration of total suspended solids (CTSS)
        [EnumMember]
        [UoM(UoMDimension.Concentration, UoMSystem.SI, UoM.gPerl, 1, "g/l")]
        gPerl = 240,
        #endregion

        #region UK weight
        /// <summary>
        /// The UK units head their own bases: lb, Inch, Inch2, Inch3, InchPerS, InchPerS2,
        /// InchPerRev and InchPerZ. None of them shares a base with an SI unit, so no factor here
        /// links a UK unit to an SI one.
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.Weight, UoMSystem.UK, UoM.lb, 1, "lb")]
        lb = 250,
        #endregion

        #region UK lengths
        [EnumMember]
        [UoM(UoMDimension.Length, UoMSystem.UK, UoM.Inch, 1, "in")]
        Inch = 260,
        /// <summary>
        /// Foot is 12 of the Inch base, so 3 ft × 12 = 36 in.
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.Length, UoMSystem.UK, UoM.Inch, 12, "ft")]
        Foot = 261,
        #endregion

        #region UK area
        [EnumMember]
        [UoM(UoMDimension.Area, UoMSystem.UK, UoM.Inch2, 1, "in²")]
        Inch2 = 270,
        #endregion

        #region UK volume
        [EnumMember]
        [UoM(UoMDimension.Volume, UoMSystem.UK, UoM.Inch3, 1, "in³")]
        Inch3 = 275,
        #endregion

        #region UK Linear Speed
        [EnumMember]
        [UoM(UoMDimension.LinSpeed, UoMSystem.UK, UoM.InchPerS, 1d, "in/s")]
        InchPerS = 280,
        [EnumMember]
        [UoM(UoMDimension.LinSpeed, UoMSystem.UK, UoM.InchPerS, 1d / 60, "in/min")]
        InchPerMin = 281,
        [EnumMember]
        [UoM(UoMDimension.LinSpeed, UoMSystem.UK, UoM.InchPerS, 12, "ft/s")]
        FootPerS = 282,
        /// <summary>
        /// 1d / 60 * 12 = 0.2, so 1 ft/min is 0.2 in/s.
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.LinSpeed, UoMSystem.UK, UoM.InchPerS, 1d / 60 * 12, "ft/min")]
        FootPerMin = 283,
        #endregion

        #region UK Linear Acceleration
        [EnumMember]
        [UoM(UoMDimension.LinAcc, UoMSystem.UK, UoM.InchPerS2, 1d, "in/s²")]
        InchPerS2 = 290,
        [EnumMember]
        [UoM(UoMDimension.LinAcc, UoMSystem.UK, UoM.InchPerS2, 12, "ft/s²")]
        FootPerS2 = 291,
        #endregion

        #region Encoder
        /// <summary>
        /// The Encoder dimension holds several bases: InchPerRev, Ppr, Ppm and MPerRev. Sharing a
        /// dimension therefore does not mean sharing a base.
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.Encoder, UoMSystem.UK, UoM.InchPerRev, 1, "in/rev")]
        InchPerRev = 300,
        #endregion

        #region Tooth load
        [EnumMember]
        [UoM(UoMDimension.ToothLoad, UoMSystem.UK, UoM.InchPerZ, 1, "in/Z")]
        InchPerZ = 310,
        /// <summary>
        /// ToothLoad likewise splits into two families, with InchPerZ in the UK system and MmPerZ
        /// in SI, each its own base.
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.ToothLoad, UoMSystem.SI, UoM.MmPerZ, 1, "mm/Z")]
        MmPerZ = 320,
        #endregion

        #region Acidity pH
        [EnumMember]
        [UoM(UoMDimension.Acidity, UoMSystem.Generic, UoM.pH, 1, "pH")]
        pH = 330,
        #endregion

        #region AcidityPlant
        /// <summary>
        /// Flow has two bases, KgPerMin and dm3PerMin. dm3PerH is 1/60 of dm³/min, so 120 dm³/h
        /// equals 2 dm³/min.
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.Flow, UoMSystem.Generic, UoM.KgPerMin, 1, "kg/min")]
        KgPerMin = 341,
        [EnumMember]
        [UoM(UoMDimension.Flow, UoMSystem.Generic, UoM.dm3PerMin, 1, "dm³/min")]
        dm3PerMin = 342,
        [EnumMember]
        [UoM(UoMDimension.Flow, UoMSystem.Generic, UoM.dm3PerMin, 1d / 60, "dm³/H")]
        dm3PerH = 343,
        #endregion

        #region Conversionbetween multiplieds and meter
        [EnumMember]
        [UoM(UoMDimension.Encoder, UoMSystem.Generic, UoM.Ppr, 1, "ppr")]
        Ppr = 350,
        [EnumMember]
        [UoM(UoMDimension.Encoder, UoMSystem.Generic, UoM.Ppm, 1, "ppm")]
        Ppm = 360,
        /// <summary>
        /// Ppmm is 1000 against Ppm: 5 pulses per mm equal 5000 pulses per m.
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.Encoder, UoMSystem.Generic, UoM.Ppm, 1000, "ppmm")]
        Ppmm = 361,
        #endregion

        #region Conversionbetween multiplieds and meter
        [EnumMember]
        [UoM(UoMDimension.Encoder, UoMSystem.Generic, UoM.MPerRev, 1, "m/rev")]
        MPerRev = 370,
        /// <summary>
        /// MmPerRev is 0.001 of the MPerRev base, so 250 mm/rev equals 0.25 m/rev.
        /// </summary>
        [EnumMember]
        [UoM(UoMDimension.Encoder, UoMSystem.Generic, UoM.MPerRev, 0.001, "mm/rev")]
        MmPerRev = 371,
        #endregion
    }

    /// <summary>
    /// No member has an explicit value, so each is numbered by position from None = 0; Weight, for
    /// instance, is 21. Inserting or reordering members renumbers every member after the change.
    /// </summary>
    public enum UoMDimension
    {
        None,

        Length,
        Area,
        Volume,
        LinAcc,
        LinSpeed,
        Angle,
        AngAcc,
        AngSpeed,
        Temperature,
        Pressure,
        Concentration,
        ToothLoad,
        Encoder,
        Force,
        Percentage,
        Time,
        Current,
        Frequency,
        Power,
        Voltage,
        Weight,
        LinWeight,
        AreaWeight,
        Acidity,
        Flow
    }

    /// <summary>
    /// Numbered by position: Generic 0, SI 1, UK 2. Units such as Sec, Rad and pH are tagged
    /// Generic.
    /// </summary>
    public enum UoMSystem
    {
        Generic,
        SI,
        UK,
    }
}
