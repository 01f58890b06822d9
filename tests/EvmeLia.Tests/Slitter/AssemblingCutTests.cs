/*
 * Checks the slitter cut model. A coil of given width is laid out into order positions or
 * secondary coils until its width is used up. Error codes reject positions that do not fit,
 * incomplete masters, and picking rows that do not suit the picking mode. A cut template copies a
 * cut's layout and rebuilds cuts from it. The Cut helper builds a coil 1000 wide with 5 of scrap
 * on each side, thickness 2 and quantity 20000 on workcenter SL1.
 */
using System;
using System.Linq;
using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;
using Evmelia.ObroBex.Entities.Slitter;
using Evmelia.ObroBex.Entities.Slitter.ApplicationEnums;
using Xunit;

namespace EvmeLia.Tests.Slitter
{
    public class AssemblingCutTests
    {
        private static AssemblingCut Cut()
        {
            // The usable width is 1000 − 5 − 5 = 990.
            return new AssemblingCut { Width = 1000, LeftScrap = 5, RightScrap = 5, Thickness = 2, Quantity = 20000, Workcenter = "SL1" };
        }

        [Fact]
        public void CoilIsLaidOutIntoPositionsUntilItIsCompleted()
        {
            AssemblingCut cut = Cut();
            cut.ValidatingMaster();
            // Four positions of 200 use 800 of the 990, which leaves 190.
            cut.AddPositions(4, 200, "P1", "0010", 200, 2);
            Assert.Equal(190f, cut.AvailableWidth);
            Assert.False(cut.IsCompleted());
            // A 300-wide position no longer fits the 190 left, and ERR_0022 is carried in Message.
            EntityException ex = Assert.Throws<EntityException>(() => cut.AddPositions(1, 300, "P2", "0010", 300, 2));
            Assert.Equal("ERR_0022", ex.Message);

            // This overload adds positions without an order, and its last argument sets
            // SecondaryCoil, as the template test shows. The 190 filler leaves no width, so the
            // cut counts as completed.
            cut.AddPositions(1, 190, 190, 2, true);
            Assert.True(cut.IsCompleted());
            Assert.Equal(800f, cut.OprTotalWidth("P1", "0010"));
            // The asserted 16000 equals the quantity 20000 scaled by 800 of the 1000 width.
            Assert.Equal(16000f, cut.CalculateProductionOrderQuantity(200, 0, 1));
            // Positions are numbered from 1 in the order they were added.
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, cut.Positions.Select(p => p.Position).ToArray());
        }

        [Theory]
        [InlineData(0f, "P1", 200f, 2f, "ERR_0001")]
        [InlineData(200f, "P1", 200f, 3f, "ERR_0020")]
        [InlineData(200f, "P1", 250f, 2f, "ERR_0021")]
        public void PositionMustFitTheOrder(float width, string po, float poWidth, float poThick, string error)
        {
            // Per the rows, a zero width gives ERR_0001 and a thickness of 2 against the order's 3
            // gives ERR_0020. A width of 200 against the order's 250 gives ERR_0021.
            Assert.Equal(error, Assert.Throws<EntityException>(() => Cut().AddPositions(1, width, po, "0010", poWidth, poThick)).Message);
        }

        [Theory]
        [InlineData(0u, 2f, "SL1", "10007")]
        [InlineData(20000u, 11f, "SL1", "10008")]
        [InlineData(20000u, 2f, "", "10009")]
        public void MasterNeedsQuantityThicknessAndWorkcenter(uint quantity, float thickness, string workcenter, string code)
        {
            AssemblingCut cut = new AssemblingCut { Width = 1000, Quantity = quantity, Thickness = thickness, Workcenter = workcenter };
            // These codes come in ErrCode, not Message. Quantity 0 gives 10007, thickness 11 gives
            // 10008 where 2 passes, and an empty workcenter gives 10009.
            Assert.Equal(code, Assert.Throws<EntityException>(() => cut.ValidatingMaster()).ErrCode);
        }

        [Fact]
        public void RemovingAPositionRenumbersTheRest()
        {
            AssemblingCut cut = Cut();
            cut.AddPositions(3, 100, 0, 2, true);
            // Removing position 2 of three renumbers the rest as 1 and 2 and frees its 100,
            // leaving 990 − 200 = 790.
            cut.RemovePosition(2);
            Assert.Equal(new byte[] { 1, 2 }, cut.Positions.Select(p => p.Position).ToArray());
            Assert.Equal(790f, cut.AvailableWidth);
            cut.Status = AssemblingCutStatus.Released;
            // Once the cut is Released, removing a position throws 10001.
            Assert.Equal("10001", Assert.Throws<EntityException>(() => cut.RemovePosition(1)).ErrCode);
        }

        [Theory]
        [InlineData(PickingMode.Batch, "", 5, "10002")]
        [InlineData(PickingMode.Batch, "B1", 5, "10003")]
        [InlineData(PickingMode.Quantity, "", 0, "10007")]
        [InlineData(PickingMode.Quantity, "B1", 5, "10002")]
        [InlineData(PickingMode.Quantity, "", 5, "10004")]
        [InlineData(PickingMode.Assigned, "B2", 5, "10002")]
        [InlineData(PickingMode.Assigned, "", 5, "10004")]
        public void PickingRowMustSuitThePickingMode(PickingMode mode, string batch, int quantity, string code)
        {
            AssemblingCut cut = new AssemblingCut { PickingType = mode };
            // A first valid row is added so the second row is checked against an existing one. In
            // Batch mode that first row carries B1.
            cut.AddPickingRow(new AssemblingCutPicking { ProductCode = "S1", BatchCode = mode == PickingMode.Batch ? "B1" : "", Quantity = 5 });
            AssemblingCutPicking row = new AssemblingCutPicking { ProductCode = "S1", BatchCode = batch, Quantity = quantity };
            // In Batch mode, an empty batch gives 10002 and a repeated B1 gives 10003. In Quantity
            // mode, a zero quantity gives 10007, a batch gives 10002 and a second row gives 10004.
            // Assigned mode rejects a batch with 10002 and a second row with 10004.
            Assert.Equal(code, Assert.Throws<EntityException>(() => cut.AddPickingRow(row)).ErrCode);
        }

        [Fact]
        public void PickingRowsAreAddedAndRemovedById()
        {
            AssemblingCut cut = new AssemblingCut { PickingType = PickingMode.Batch };
            AssemblingCutPicking b1 = new AssemblingCutPicking("S1", "Strip", "G", "01", 5, UnitOfMeasure.Kg) { BatchCode = "B1" };
            cut.AddPickingRow(b1);
            cut.AddPickingRow(new AssemblingCutPicking("S1", "Strip", "G", "01", 5, UnitOfMeasure.Kg) { BatchCode = "B2" });
            // RawMaterial is the first picking row, and once it is removed by PickingId the next
            // row takes its place.
            Assert.Same(b1, cut.RawMaterial);
            cut.RemovePickingRow(b1.PickingId);
            Assert.Equal("B2", cut.RawMaterial.BatchCode);
        }

        [Fact]
        public void TemplateRebuildsTheLayoutOfTheCut()
        {
            AssemblingCut cut = Cut();
            cut.AddPositions(2, 300, "P1", "0010", 300, 2);
            // Two order positions of 300 and a 390 secondary coil fill the 990 exactly.
            cut.AddPositions(1, 390, 390, 2, true);
            AssemblingCutTemplate template = new AssemblingCutTemplate("T1", cut);
            // The template copies the full layout, so it has no width left.
            Assert.Equal(0f, template.AvailableWidth);
            // Yet a cut rebuilt from this full template does not count as completed.
            Assert.False(template.CreateAssemblingCut().IsCompleted());
            // With no width left, the template rejects another position and puts SLI_0002 in
            // Message.
            Assert.Equal("SLI_0002", Assert.Throws<EntityException>(() => template.AddPositions(1, 10, false)).Message);
            // Removing position 1 renumbers the remaining two as 1 and 2.
            template.RemovePosition(1);
            Assert.Equal(new byte[] { 1, 2 }, template.Positions.Select(p => p.Position).ToArray());

            AssemblingCut rebuilt = template.CreateAssemblingCut();
            // The rebuilt cut keeps width, scrap and thickness, and the 300 of the removed
            // position is available again.
            Assert.Equal(new[] { 1000f, 5f, 2f, 300f }, new[] { rebuilt.Width, rebuilt.LeftScrap, rebuilt.Thickness, rebuilt.AvailableWidth });
            // The remaining order position and the secondary coil keep their SecondaryCoil flags.
            Assert.Equal(new[] { false, true }, rebuilt.Positions.Select(p => p.SecondaryCoil).ToArray());
        }
    }
}
