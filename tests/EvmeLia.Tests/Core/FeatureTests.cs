/*
 * Tests typed features on an entity. Definitions give each feature code a DB name and a type.
 * AbstractFeatures reads and writes typed values while keeping the entity's RawFeatures text
 * dictionary in step, and static Feature helpers convert between raw text and typed values.
 * Validation of numeric limits, text length and missing values is checked through the
 * EntityException it raises. The audit constant lists are checked for shape, size and overlap.
 */
using System;
using System.Linq;
using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Base.Audit;
using Evmelia.ObroBex.Entities.Features;
using Xunit;

namespace EvmeLia.Tests.Core
{
    public class FeatureTests
    {
        /// <summary>
        /// An empty subclass is enough to get Features and RawFeatures from BaseFeaturableEntity.
        /// </summary>
        private class Coil : BaseFeaturableEntity { }

        private static FeatureDefinition<FeatureCode> Definition(FeatureCode key, FeatureType type)
        {
            // DbName is the key's name in upper case, which is also the RawFeatures key; for
            // example, Length becomes "LENGTH".
            return new FeatureDefinition<FeatureCode> { Key = key, DbName = key.ToString().ToUpper(), Type = type };
        }

        [Fact]
        public void FeatureValuesKeepTheRawFeaturesInStep()
        {
            EntityCollection<FeatureDefinition<FeatureCode>> defs = new EntityCollection<FeatureDefinition<FeatureCode>> {
                Definition(FeatureCode.Length, FeatureType.Numeric), Definition(FeatureCode.BundleMixedLength, FeatureType.YesNo),
                Definition(FeatureCode.BundleWidth, FeatureType.Char) };
            Coil coil = new Coil { Features = new AbstractFeatures<FeatureCode>(new FeatureGroup(), defs) };
            // Only the two features set below get raw entries; BundleWidth has none.
            coil.RawFeatures["LENGTH"] = null;
            coil.RawFeatures["BUNDLEMIXEDLENGTH"] = null;

            coil.Features.SetItem(FeatureCode.Length, 6000.5m);
            coil.Features.SetItem(FeatureCode.BundleMixedLength, true);
            // SetItem also writes the raw text, so the decimal 6000.5 appears as "6000.5".
            Assert.Equal("6000.5", coil.RawFeatures["LENGTH"]);
            Assert.Equal(6000.5m, coil.Features.GetItemToDecimal(FeatureCode.Length));
            Assert.True(coil.Features.GetItemToBool(FeatureCode.BundleMixedLength));
            // Two entries come back here: three features are defined and two values are set.
            Assert.Equal(2, coil.Features.GetClearFeatures().Count);

            // read back from the raw texts, as a loader does
            AbstractFeatures<FeatureCode> loaded = new AbstractFeatures<FeatureCode>(new FeatureGroup(), new EntityCollection<Feature<FeatureCode>>(defs.Select(d =>
                new Feature<FeatureCode>(d, coil.RawFeatures.ContainsKey(d.DbName) ? coil.RawFeatures[d.DbName] : null))));
            // The loaded set pairs each definition with its raw text, or with null where
            // RawFeatures has no entry (as for BundleWidth), and reads typed values from that
            // text.
            Assert.Equal(true, loaded.GetItem(FeatureCode.BundleMixedLength).DataValue);
            // The decimal written earlier reads back as the double 6000.5.
            Assert.Equal(6000.5, loaded.GetItemToDouble(FeatureCode.Length));
            // A defined feature with no text reads as an empty string. MaxLength, which has no
            // definition at all, reads as 0 rather than throwing.
            Assert.Equal(string.Empty, loaded.GetItemToString(FeatureCode.BundleWidth));
            Assert.Equal(0, loaded.GetItemToInt32(FeatureCode.MaxLength));
        }

        /// <summary>
        /// Each row parses raw text into a value and formats it back; the text must not change. The
        /// date row has no expected value, so only its text round trip is checked.
        /// </summary>
        [Theory]
        [InlineData(FeatureType.Numeric, (ushort)0, "12.5", 12.5)]
        [InlineData(FeatureType.Numeric, (ushort)10, "12.5", 12.5)]
        [InlineData(FeatureType.YesNo, (ushort)0, "1", true)]
        [InlineData(FeatureType.YesNo, (ushort)0, "0", false)]
        [InlineData(FeatureType.Date_Time, (ushort)0, "11/03/2024 06:30:00", null)]
        [InlineData(FeatureType.Char, (ushort)0, "abc", "abc")]
        public void RawTextAndValueRoundTrip(FeatureType type, ushort precision, string raw, object expected)
        {
            // For YesNo, "1" and "0" parse to true and false. With precision 10, 12.5 still
            // formats back as "12.5".
            object value = Feature<FeatureCode>.Parse(raw, type, precision);
            if (expected != null) Assert.Equal(Convert.ToString(expected), Convert.ToString(value));
            Assert.Equal(raw, Feature<FeatureCode>.ToRawStringValue(value, type, precision));
            // Passing an already typed value to ToDataValue must return an equal value.
            Assert.Equal(value, Feature<FeatureCode>.ToDataValue(value, type, precision));
        }

        /// <summary>
        /// With Min 0, Max 10 and IncludeMin true: 0 passes, 10 passes only when IncludeMax is set,
        /// and -1 is rejected.
        /// </summary>
        [Theory]
        [InlineData(0, false, true)]
        [InlineData(10, false, false)]
        [InlineData(10, true, true)]
        [InlineData(-1, true, false)]
        public void ValidateKeepsNumbersInsideTheLimits(float value, bool includeMax, bool valid)
        {
            FeatureDefinition<FeatureCode> def = new FeatureDefinition<FeatureCode> { Type = FeatureType.Numeric, Min = 0, Max = 10, IncludeMin = true, IncludeMax = includeMax };
            Exception error = Record.Exception(() => def.Validate(value));
            Assert.Equal(valid, error == null);
            // A number outside the limits raises an EntityException with code "10500".
            if (!valid) Assert.Equal("10500", ((EntityException)error).ErrCode);
        }

        [Fact]
        public void ValidateChecksLengthAndMissingValues()
        {
            // MaxLength 3 accepts "abc" and "" but rejects "abcd". With AllowNull false, null is
            // rejected, and a Numeric definition rejects non-numeric text.
            FeatureDefinition<FeatureCode> def = new FeatureDefinition<FeatureCode> { Type = FeatureType.Char, MaxLength = 3 };
            def.Validate("abc");
            def.Validate("");
            Assert.Throws<EntityException>(() => def.Validate("abcd"));
            def.AllowNull = false;
            Assert.Throws<EntityException>(() => def.Validate(null));
            Assert.Throws<EntityException>(() => new FeatureDefinition<FeatureCode> { Type = FeatureType.Numeric }.Validate("abc"));
        }

        [Fact]
        public void AuditListsHoldEachKindOfCodeOnce()
        {
            // Both lists start with an empty entry. Entity codes are distinct and share nothing
            // with the operation codes after that empty first entry.
            var entities = AuditLogConstant.GetListAuditEntityType();
            var operations = AuditLogConstant.GetListAuditOperationType();
            Assert.Equal("", entities[0]);
            Assert.Contains(AuditLogConstant.ENTITY_TYPE_OPERATION_TYPE, entities);
            Assert.Contains(AuditLogConstant.ENTITY_TYPE_WAREHOUSE_WRK_GRP, entities);
            Assert.Equal(new[] { "", "ADD", "CHANGE_TRKMANUAL" }, operations.Take(3));
            Assert.DoesNotContain(AuditLogConstant.ENTITY_TYPE_OPERATION_TYPE, operations);
            // 29 entries, counting the leading empty one.
            Assert.Equal(29, operations.Count);
            Assert.Equal(entities.Count, entities.Distinct().Count());
            Assert.Empty(entities.Intersect(operations.Skip(1)));
        }
    }
}
