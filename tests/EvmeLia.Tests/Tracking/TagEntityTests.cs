/*
 * Tests TagEntity, which turns a raw hardware reading ValueHw into an engineering Value as ValueHw
 * * Scale + Offset, checks it against MinValue, MaxValue and the tag type, and reports the outcome
 * in Status. A write runs the other way, computing ValueHw from Value and raising
 * ExecuteHardwareWrite, after which readings leave Value unchanged until UnlockAfterWrite. The
 * tests also cover the validator, the limitation text, splitting the name, copying a plain and a
 * struct value, and DataContract serialization.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities.Maintenance.Rolls;
using Evmelia.ObroBex.Entities.Tracking;
using Evmelia.ObroBex.Entities.Tracking.ApplicationEnums;
using Xunit;

namespace EvmeLia.Tests.Tracking
{
    public class TagEntityTests
    {
        private static TagEntity IntTag()
        {
            // With Scale 0.5 and Offset 10, a raw 20 gives 20 * 0.5 + 10 = 20 and a raw 200 gives
            // 110, above MaxValue 100.
            return new TagEntity { Name = @"Line1\Speed", Type = TagType.IntValue, MinValue = 0, MaxValue = 100, Scale = 0.5, Offset = 10 };
        }

        [Fact]
        public void HardwareReadingsAndWritesGoThroughScaleRangeAndLock()
        {
            TagEntity tag = IntTag();
            var seen = new List<string>();
            // The three handlers log every event in order, so the final assertion checks both
            // which events fire and their sequence.
            tag.DataChanged += (s, e) => seen.Add("data " + e.Entity.Value);
            tag.StatusChanged += (s, e) => seen.Add("status " + e.Entity.Status);
            tag.ExecuteHardwareWrite += (s, e) => seen.Add("write " + e.Entity.ValueHw);

            tag.ValueHw = 20;                       // first cycle: value taken, no DataChanged
            Assert.Equal(20, tag.Value);
            tag.ValueHw = 200;                      // 110 > Max
            Assert.Equal(TagState.OutOfUpRange, tag.Status);
            // A rejected reading leaves the last good Value in place.
            Assert.Equal(20, tag.Value);
            tag.ValueHw = -100;                     // -40 < Min
            Assert.Equal(TagState.OutOfDownRange, tag.Status);
            // Writing 30 works back to the raw value (30 - 10) / 0.5 = 40, raising DataChanged and
            // then ExecuteHardwareWrite.
            tag.Value = 30;
            Assert.Equal(40, tag.ValueHw);
            tag.ValueHw = 50;                       // locked until the write is done
            Assert.Equal(30, tag.Value);
            tag.UnlockAfterWrite();
            tag.ValueHw = 50;
            // After the unlock the reading is taken: 50 * 0.5 + 10 = 35.
            Assert.Equal(35, tag.Value);
            // No DataChanged is raised for the first reading, and the status only returns to Ok
            // after the write, just before the data 35 event.
            Assert.Equal(new[] { "status OutOfUpRange", "status OutOfDownRange", "data 30", "write 40", "status Ok", "data 35" }, seen);
        }

        /// <summary>
        /// Ranges are inclusive: 100 passes and 101 fails for an int, and -0.5 fails for a double;
        /// a bool accepts "1" but not "maybe", and a string may not exceed StringLenght 3
        /// characters.
        /// </summary>
        [Theory]
        [InlineData(TagType.IntValue, 100, true)]
        [InlineData(TagType.IntValue, 101, false)]
        [InlineData(TagType.IntValue, "abc", false)]
        [InlineData(TagType.DoubleValue, -0.5, false)]
        [InlineData(TagType.BoolValue, "1", true)]
        [InlineData(TagType.BoolValue, "maybe", false)]
        [InlineData(TagType.StringValue, "abcd", false)]
        [InlineData(TagType.FloatValue, 1, false)]
        public void ValueValidatorChecksTheValueAgainstTheType(TagType type, object value, bool expected)
        {
            TagEntity tag = new TagEntity { Type = type, MinValue = 0, MaxValue = 100, StringLenght = 3 };
            Assert.Equal(expected, tag.ValueValidator(value));
        }

        /// <summary>
        /// A bool reports 0 - 1 even though MaxValue is 100, and a string reports its length limit
        /// instead of a range.
        /// </summary>
        [Theory]
        [InlineData(TagType.BoolValue, "Range: 0 - 1")]
        [InlineData(TagType.DoubleValue, "Range: 0 - 100")]
        [InlineData(TagType.StringValue, "Max 3 char.")]
        [InlineData(TagType.FloatValue, "")]
        public void GetLimitationDescribesTheRangeOfTheType(TagType type, string expected)
        {
            Assert.Equal(expected, new TagEntity { Type = type, MinValue = 0, MaxValue = 100, StringLenght = 3 }.GetLimitation());
        }

        /// <summary>
        /// A string longer than StringLenght leaves Value null with MaxLenghtExceeded, while "ab\0"
        /// fits in 3 and is kept as it is, NUL included; a raw 1 for a bool becomes true; for a
        /// double 1.0000004 * 0.5 + 10 = 10.5000002, and the expected exact 10.5 means the scaled
        /// value is rounded; a null reading is a ReadingError.
        /// </summary>
        [Theory]
        [InlineData(TagType.StringValue, "abcd", TagState.MaxLenghtExceeded, null)]
        [InlineData(TagType.StringValue, "ab\0", TagState.Ok, "ab\0")]
        [InlineData(TagType.BoolValue, 1, TagState.Ok, true)]
        [InlineData(TagType.DoubleValue, 1.0000004, TagState.Ok, 10.5)]
        [InlineData(TagType.FloatValue, 1.0, TagState.ReadingError, null)]
        [InlineData(TagType.IntValue, null, TagState.ReadingError, null)]
        public void HardwareReadingIsValidatedByType(TagType type, object valueHw, TagState status, object value)
        {
            TagEntity tag = new TagEntity { Type = type, MinValue = 0, MaxValue = 100, Scale = 0.5, Offset = 10, StringLenght = 3 };
            tag.ValueHw = valueHw;
            Assert.Equal(status, tag.Status);
            Assert.Equal(value, tag.Value);
        }

        [Theory]
        [InlineData(TagType.IntValue)]
        [InlineData(TagType.DoubleValue)]
        public void AReadingOutsideLimitsThatAreNotSetIsOutOfRange(TagType type)
        {
            // With no limits set, even a reading of 5 is beyond the upper limit and no Value is
            // taken.
            TagEntity tag = new TagEntity { Type = type };
            tag.ValueHw = 5;
            Assert.Equal(TagState.OutOfUpRange, tag.Status);
            Assert.Null(tag.Value);
        }

        [Fact]
        public void OnlyNameAndPathSplitTheNameAtTheLastSeparator()
        {
            // The name is split at the last backslash; without one, OnlyName is the whole name and
            // Path is empty.
            Assert.Equal("Speed", IntTag().OnlyName);
            Assert.Equal("Line1", IntTag().Path);
            Assert.Equal("Speed", new TagEntity { Name = "Speed" }.OnlyName);
            Assert.Equal("", new TagEntity { Name = "Speed" }.Path);
        }

        [Fact]
        public void CopiesKeepTheValueAndAStructValueIsCopiedThroughReflection()
        {
            TagEntity tag = IntTag();
            tag.ValueHw = 20;
            TagEntity target = new TagEntity();
            // CopyTo takes the target by ref and carries over name, value, raw value and scale.
            tag.CopyTo(ref target);
            Assert.Equal(new object[] { @"Line1\Speed", 20, 20, 0.5 }, new object[] { target.Name, target.Value, target.ValueHw, target.Scale });

            RollPosition pos = new RollPosition { diameterTop = 250.5 };
            // A StructValue tag gets the assembly-qualified name of RollPosition in StructDll.
            TagEntity structTag = new TagEntity { Type = TagType.StructValue, StructDll = typeof(RollPosition).AssemblyQualifiedName };
            structTag.ValueHw = pos;
            TagEntity copy = new TagEntity(structTag);
            // The copy's value equals the original by the struct's field values but is a separate
            // boxed object.
            Assert.Equal(pos, copy.Value);
            Assert.NotSame(structTag.Value, copy.Value);
        }

        [Fact]
        public void ATagTravelsAsADataContractWhoseKnownTypesAreLookedUpAndLogged()
        {
            TagEntity tag = IntTag();
            tag.ValueHw = 20;
            // The tag goes through DataContractSerializer and comes back with its name, value 20
            // and Ok status.
            var serializer = new DataContractSerializer(typeof(TagEntity));
            var ms = new MemoryStream();
            serializer.WriteObject(ms, tag);
            ms.Position = 0;
            TagEntity back = (TagEntity)serializer.ReadObject(ms);
            Assert.Equal(new object[] { @"Line1\Speed", 20, TagState.Ok }, new object[] { back.Name, back.Value, back.Status });
            // GetDispatchableTypes is only checked for being non-null.
            Assert.NotNull(TagEntity.GetDispatchableTypes());
        }
    }
}
