/*
 * Covers small tracking helpers: the pipe-joined reference of an integration request, single-bit
 * access on a byte, and byte sizes of PLC item addresses. It also covers the tag view model built
 * from a tag, a blocking producer-consumer queue, statistics taken from a tag, method copies and
 * workcenter image decoding. The queue tests run Dequeue on a second thread and bound each Join,
 * so a blocked Dequeue fails the test instead of hanging it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using Evmelia.ObroBex.Entities.Tracking;
using Evmelia.ObroBex.Entities.Tracking.ApplicationEnums;
using Evmelia.ObroBex.Entities.Tracking.HML;
using Evmelia.ObroBex.Entities.Tracking.TagVM;
using Evmelia.ObroBex.Entities.Tracking.Comunication;
using Xunit;

namespace EvmeLia.Tests.Tracking
{
    public class TrackingHelperTests
    {
        [Fact]
        public void IntegrationRequestJoinsItsReferenceTokensWithPipes()
        {
            TrackingIntgReq req = new TrackingIntgReq();
            // Tokens are joined with '|' and a null becomes an empty token, which gives the two
            // bars between 42 and 3.5.
            req.SetReqRef("B123", 42, null, 3.5);
            req.SetResRef("OK");
            // A null response reference leaves the earlier OK in place.
            req.SetResRef(null);
            Assert.Equal("B123|42||3.5", req.ReqRef);
            Assert.Equal("OK", req.ResRef);
        }

        [Fact]
        public void BytePerBitSetsAndReadsSingleBits()
        {
            // 5 is binary 101, so bits 0 and 2 are set.
            BytePerBit b = new BytePerBit(5);
            Assert.Equal(new[] { true, false, true, false }, new[] { b.GetBit(0), b.GetBit(1), b.GetBit(2), b.GetBit(3) });
            // Setting bit 7 adds 128, so 5 + 128 = 133; clearing bit 0 then gives 132.
            b.SetBit(7, 1);
            Assert.Equal(133, b.Value);
            b.SetBit(0, 0);
            Assert.Equal(132, b.Value);
        }

        /// <summary>
        /// A string takes two bytes beyond its length, and a char takes its length but at least one
        /// byte. Bit, Int16 and Real take 1, 2 and 4 bytes whatever the length.
        /// </summary>
        [Theory]
        [InlineData(nodaveDataType.StringType, 10, 12)]
        [InlineData(nodaveDataType.CharType, 0, 1)]
        [InlineData(nodaveDataType.CharType, 5, 5)]
        [InlineData(nodaveDataType.BitType, 5, 1)]
        [InlineData(nodaveDataType.Int16Type, 5, 2)]
        [InlineData(nodaveDataType.RealType, 5, 4)]
        public void PlcItemSizeDependsOnItsType(nodaveDataType type, int length, int bytes)
        {
            Assert.Equal(bytes, new nodaveItemAddress { ItemType = type, Lenght = length }.GetTotalByte());
        }

        [Fact]
        public void TagViewModelIsTypedAfterTheTagAndFollowsItsUpdates()
        {
            TagEntity tag = new TagEntity { Name = "Speed", Workcenter = "WC1", Type = TagType.DoubleValue, MinValue = 0, MaxValue = 10 };
            tag.ValueHw = 2.5;
            // The factory picks the generic view model by tag type, here double.
            TagEntityBaseVM vm = TagEntityBaseVM.CreateTagEntityVM(tag);
            Assert.IsType<TagEntityVM<double>>(vm);
            // The name gets a trailing colon, a missing unit shows as None, and MaxValue comes
            // from the tag.
            Assert.Equal(new object[] { "2.5", "Speed:", "WC1", "None", 10.0 }, new object[] { vm.ValueString, vm.NameString, vm.WorkCenter, vm.StringUM, vm.MaxValue });

            var changed = new List<string>();
            vm.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            tag.ValueHw = 4.0;
            // Updating from a fresh view model of the same tag raises PropertyChanged for Value
            // alone. The text for 4.0 is "4".
            vm.UpdateFields(TagEntityBaseVM.CreateTagEntityVM(tag));
            Assert.Equal("4", vm.ValueString);
            Assert.Equal(new[] { "Value" }, changed);
        }

        [Fact]
        public void TagViewModelRefusesUnknownTypesAndForeignTags()
        {
            TagEntityBaseVM vm = TagEntityBaseVM.CreateTagEntityVM(new TagEntity { Name = "A", Type = TagType.IntValue, Value = 1 });
            // FloatValue has no view model type and throws, and updating from a tag with another
            // name throws ArgumentOutOfRangeException. A BoolValue tag with the same name and no
            // value ends in ArgumentNullException somewhere within the lambda.
            Assert.Throws<ArgumentOutOfRangeException>(() => TagEntityBaseVM.CreateTagEntityVM(new TagEntity { Type = TagType.FloatValue }));
            Assert.Throws<ArgumentOutOfRangeException>(() => vm.UpdateFields(TagEntityBaseVM.CreateTagEntityVM(new TagEntity { Name = "B", Type = TagType.IntValue, Value = 1 })));
            Assert.Throws<ArgumentNullException>(() => vm.UpdateFields(TagEntityBaseVM.CreateTagEntityVM(new TagEntity { Name = "A", Type = TagType.BoolValue })));
        }

        [Fact]
        public void QueueHandsItemsOverInOrderAndWaitsWhenEmpty()
        {
            ProducerConsumerQueue<string> queue = new ProducerConsumerQueue<string>();
            string taken = null;
            // The consumer starts before anything is queued, so Dequeue must block; the 100 ms
            // sleep gives it time to start waiting.
            Thread consumer = new Thread(() => taken = queue.Dequeue());
            consumer.Start();
            Thread.Sleep(100);
            queue.Enqueue("a");
            // The timed Join fails the test instead of hanging it if Enqueue never wakes the
            // consumer.
            Assert.True(consumer.Join(5000));
            Assert.Equal("a", taken);

            queue.Enqueue("b");
            queue.Enqueue("c");
            // Contain and Count see the queued items, and Dequeue hands them out first in, first
            // out.
            Assert.True(queue.Contain("c"));
            Assert.Equal(2, queue.Count);
            Assert.Equal("b", queue.Dequeue());
            Assert.False(queue.Contain("b"));
        }

        [Fact]
        public void AnInterruptedWaitReturnsNothing()
        {
            ProducerConsumerQueue<string> queue = new ProducerConsumerQueue<string>();
            // Starting from "x" makes the later null check prove that Dequeue really returned and
            // assigned.
            string taken = "x";
            Thread consumer = new Thread(() => taken = queue.Dequeue());
            consumer.Start();
            Thread.Sleep(100);
            // Interrupting the blocked consumer makes Dequeue return null, the default for string.
            consumer.Interrupt();
            Assert.True(consumer.Join(5000));
            Assert.Null(taken);
        }

        [Fact]
        public void LogStatisticTakesTheTagState()
        {
            TagEntity tag = new TagEntity { Workcenter = "WC1", Type = TagType.IntValue, MinValue = 0, MaxValue = 10 };
            // Setting Value stamps DateChange. UpdateTag copies that date along with the value,
            // the status text and the workcenter.
            tag.Value = 7;
            LogStatistic stat = new LogStatistic("Speed", StatisticType.Tags, 1, 1, 0);
            stat.UpdateTag(tag);
            Assert.Equal(new object[] { 7, tag.DateChange.Value, "Ok", "WC1" }, new object[] { stat.Value, stat.Date, stat.TagState, stat.Wc });
        }

        [Fact]
        public void MethodCopyGetsItsOwnParameters()
        {
            MethodEntity src = new MethodEntity { Name = "m", Assembly = "a.dll", MethodName = "Run", Parameters = new List<Parameter> { new Parameter { TagName = "T1", Position = 1, MtdParameter = "5" } } };
            MethodEntity copy = new MethodEntity(src);
            // Changing the source's parameter after copying leaves the copy at T1, so the list
            // items are copied rather than shared.
            src.Parameters[0].TagName = "T2";
            Assert.Equal(new object[] { "m", "a.dll", "Run", "T1", (byte)1, "5" }, new object[] { copy.Name, copy.Assembly, copy.MethodName, copy.Parameters[0].TagName, copy.Parameters[0].Position, copy.Parameters[0].MtdParameter });
            // A null parameter list stays null in the copy.
            Assert.Null(new MethodEntity(new MethodEntity()).Parameters);
        }

        [Fact]
        public void WorkcenterImageDecodesItsBytes()
        {
            MemoryStream ms = new MemoryStream();
            // A 3 by 2 PNG is encoded into bytes so that WcImage can be shown to decode them at
            // that size.
            new Bitmap(3, 2).Save(ms, ImageFormat.Png);
            WorkcenterImage img = new WorkcenterImage { ImageInByte = ms.ToArray() };
            Assert.Equal(new Size(3, 2), img.WcImage.Size);
            // Without bytes there is no image, and an image assigned directly comes back as the
            // same instance.
            Assert.Null(new WorkcenterImage().WcImage);
            Bitmap set = new Bitmap(4, 4);
            Assert.Same(set, new WorkcenterImage { WcImage = set }.WcImage);
        }
    }
}
