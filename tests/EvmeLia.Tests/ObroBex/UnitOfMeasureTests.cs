/*
 * Tests the unit conversion matrix and the round trip of UnitOfMeasure values through their
 * database codes.
 */
using System;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Xunit;

namespace EvmeLia.Tests.ObroBex
{
    public class UnitOfMeasureTests
    {
        [Fact]
        public void MatrixConvertsBetweenRelatedUnits()
        {
            Assert.Equal(1000m, UnitOfMeasureConverter.UMConvert(1m, UnitOfMeasure.Meters, UnitOfMeasure.Millimeters));
            Assert.Equal(0.001, UnitOfMeasureConverter.UMConvertK(UnitOfMeasure.Millimeters, UnitOfMeasure.Meters), 12);
            // Kilograms convert to pounds at 2.20462262185 per kilogram, checked to nine decimals.
            Assert.Equal(2.20462262185, UnitOfMeasureConverter.UMConvert(1.0, UnitOfMeasure.Kg, UnitOfMeasure.lb), 9);
            Assert.Equal(1.0, UnitOfMeasureConverter.UMConvertK(UnitOfMeasure.Bar, UnitOfMeasure.Bar));
            // Units of different kinds, such as length and mass, have no factor between them and
            // raise InvalidCastException.
            Assert.Throws<InvalidCastException>(() => UnitOfMeasureConverter.UMConvert(1m, UnitOfMeasure.Meters, UnitOfMeasure.Kg));
        }

        [Fact]
        public void UnitOfMeasureDbCodesRoundTrip()
        {
            // Every enum value must survive the trip to its database code and back.
            foreach (UnitOfMeasure um in Enum.GetValues(typeof(UnitOfMeasure)))
                Assert.Equal(um, UnitOfMeasureEnum.DbToUnitOfMeasureEnum(UnitOfMeasureEnum.UnitOfMeasureEnumToDb(um)));
            Assert.Equal("MmPerRev", UnitOfMeasureEnum.UnitOfMeasureEnumToDb(UnitOfMeasure.MmPerRev));
            // An unknown code or null maps to None instead of throwing.
            Assert.Equal(UnitOfMeasure.None, UnitOfMeasureEnum.DbToUnitOfMeasureEnum("XYZ"));
            Assert.Equal(UnitOfMeasure.None, UnitOfMeasureEnum.DbToUnitOfMeasureEnum(null));
        }
    }
}
