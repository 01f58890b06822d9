/*
 * Tests unit-of-measure handling. UoMPropertyAttribute marks a property with its stored unit and
 * the unit and decimal places to show in each measurement system. UoMConverter reads the current
 * system through the static UoMLocalManagerProxy.LocUmMan to label, convert, reverse and round
 * values. Direct conversions between units, refusal across dimensions, and mapping of symbols and
 * DB texts back to units are checked separately.
 */
using System;
using Evmelia.ObroBex.Entities.Base.ApplicationEnums;
using Evmelia.ObroBex.Entities.Base.Language;
using Xunit;

namespace EvmeLia.Tests.Core
{
    public class UnitTests
    {
        /// <summary>
        /// Stub manager: DefaultUMSystem selects the system, and GetTag answers any tag with micron
        /// and zero decimals, which is what the tagged Thickness property picks up.
        /// </summary>
        private class LocalManager : IUoMLocalManager
        {
            public UoMSystem DefaultUMSystem { get; set; }
            public UoMTagDetail GetTag(string umTag) { return new UoMTagDetail { TagName = umTag, UnitMeasure = UoM.Micron, DecimalDigits = 0 }; }
        }

        private class Strip
        {
            /// <summary>
            /// Stored in m/s. SI shows m/min with 1 decimal; UK shows ft/min with 0 decimals.
            /// </summary>
            [UoMProperty(UoM.MeterPerS, UoM.MeterPerMin, 1, UoM.FootPerMin, 0)]
            public double Speed { get; set; }
            /// <summary>
            /// The trailing "THICKNESS" tag decides the shown unit: under UK the checks expect
            /// microns from the stub's GetTag, not the Inch given here.
            /// </summary>
            [UoMProperty(UoM.Millimeter, UoM.Millimeter, 2, 0.01, UoM.Inch, 4, 0.001, "THICKNESS")]
            public double Thickness { get; set; }
        }

        [Fact]
        public void PropertiesAreShownInTheUnitsOfTheLocalSystem()
        {
            LocalManager manager = new LocalManager { DefaultUMSystem = UoMSystem.SI };
            // Because the converter reaches the manager through this static proxy, later changes
            // to manager.DefaultUMSystem take effect without assigning it again.
            UoMLocalManagerProxy.LocUmMan = manager;
            UoMPropertyAttribute speed = UoMConverter.GetUoMPropertyAttribute(typeof(Strip), "Speed");
            Assert.Equal("Speed [m/min]", UoMConverter.GetUoMLabel("Speed", speed));
            // 2.5 m/s × 60 = 150 m/min.
            Assert.Equal(150, UoMConverter.GetUoMValue(2.5, speed));
            // The reverse conversion goes back to the stored unit; it is compared to 9 decimals to
            // absorb floating-point error.
            Assert.Equal(2.5, UoMConverter.GetUoMValueReverse(150, speed), 9);
            Assert.Equal(1, UoMConverter.GetUoMDecimal(speed));

            manager.DefaultUMSystem = UoMSystem.UK;
            Assert.Equal("ft/min", UoMConverter.GetUoMSymbol(speed));
            // 1 m/s is about 196.85 ft/min, rounded to 0 decimals gives 197.
            Assert.Equal(197, UoMConverter.GetUoMValue(1, speed));
            Assert.Equal(0, UoMConverter.GetUoMDecimal(speed));

            UoMPropertyAttribute thickness = UoMConverter.GetUoMPropertyAttribute(typeof(Strip), "Thickness");
            Assert.Equal("Thickness [um]", UoMConverter.GetUoMLabel("Thickness", thickness));
            // The manager is still on UK; the tagged Thickness converts 1.5 mm to 1500 µm.
            Assert.Equal(1500, UoMConverter.GetUoMValue(1.5, thickness));
            Assert.Equal(1.5, UoMConverter.GetUoMValueReverse(1500, thickness), 9);

            // A property without the attribute gives null, and a null attribute makes the label
            // and the value pass through unchanged.
            Assert.Null(UoMConverter.GetUoMPropertyAttribute(typeof(Strip), "Width"));
            Assert.Equal("Width", UoMConverter.GetUoMLabel("Width", null));
            Assert.Equal(7.25, UoMConverter.GetUoMValue(7.25, null));
        }

        /// <summary>
        /// The temperature rows include offsets, not just factors: 0 °C is 273.15 K, and 300 K is
        /// (300 − 273.15) × 1.8 + 32 = 80.33 °F.
        /// </summary>
        [Theory]
        [InlineData(1, UoM.Millimeter, UoM.Inch, 0.0393700787)]
        [InlineData(1, UoM.kg, UoM.lb, 2.20462262185)]
        [InlineData(2, UoM.Foot, UoM.Millimeter, 609.6)]
        [InlineData(1, UoM.Meter2, UoM.Mm2, 1e6)]
        [InlineData(1, UoM.Meter3, UoM.Mm3, 1e9)]
        [InlineData(180, UoM.ArcDegree, UoM.Rad, Math.PI)]
        [InlineData(1, UoM.Rps, UoM.ArcDegreePerS, 360)]
        [InlineData(1, UoM.RadPerS2, UoM.ArcDegreePerS2, 57.29577951)]
        [InlineData(60, UoM.dm3PerH, UoM.dm3PerMin, 1)]
        [InlineData(0, UoM.Celsius, UoM.Kelvin, 273.15)]
        [InlineData(300, UoM.Kelvin, UoM.Fahrenheit, 80.33)]
        [InlineData(100, UoM.Celsius, UoM.Fahrenheit, 212)]
        [InlineData(32, UoM.Fahrenheit, UoM.Celsius, 0)]
        public void ConvertGoesThroughTheBaseUnit(double value, UoM from, UoM to, double expected)
        {
            // Compared to 4 decimals so rounded expectations such as 57.29577951 pass.
            Assert.Equal(expected, UoMConverter.Convert(value, from, to), 4);
        }

        [Theory]
        [InlineData(UoM.Meter, UoM.kg)]
        [InlineData(UoM.Ampere, UoM.Voltage)]
        public void ConvertRefusesOtherDimensions(UoM from, UoM to)
        {
            // Units of different dimensions, such as metre and kilogram, throw
            // InvalidCastException.
            Assert.Throws<InvalidCastException>(() => UoMConverter.Convert(1, from, to));
        }

        [Fact]
        public void SymbolsAndDbTextFindTheirUnit()
        {
            UoMConverter converter = new UoMConverter();
            // Every unit's symbol must map back to that same unit, so no two units can share a
            // symbol.
            foreach (UoM uom in Enum.GetValues(typeof(UoM)))
                Assert.Equal(uom, converter.SymbolToUoM(UoMConverter.GetSymbol(uom)));
            Assert.Equal(UoM.None, converter.SymbolToUoM("furlong"));
            // With a null second argument, GetUoMs lists the temperature units in the order
            // Kelvin, Celsius, Fahrenheit.
            Assert.Equal(new[] { UoM.Kelvin, UoM.Celsius, UoM.Fahrenheit }, converter.GetUoMs(UoMDimension.Temperature, null));
            Assert.Equal(new[] { "V" }, converter.GetUoMSymbols(UoMDimension.Voltage));
            Assert.Equal(UoM.MmPerRev, UoMConverter.ToUoM(UoMConverter.ToStringDb(UoM.MmPerRev)));
            // None is stored as an empty DB text, and unknown text maps to None.
            Assert.Equal(string.Empty, UoMConverter.ToStringDb(UoM.None));
            Assert.Equal(UoM.None, UoMConverter.ToUoM("furlong"));
            Assert.Equal(UoMSystem.UK, UoMConverter.ToUoMSystem(UoMConverter.ToStringDb(UoMSystem.UK)));
        }
    }
}
