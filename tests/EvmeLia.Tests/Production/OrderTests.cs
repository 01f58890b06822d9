/*
 * Tests production orders, operations and production plans. Small subclasses stand in for the data
 * layer by filling the protected lazy collections, and the With helper attaches numeric features.
 * A fixed clock passed to ServerDateTime.Init makes plan row status dates predictable, so tests
 * that build plans call it first. The cases cover operation navigation and renumbering, splitting
 * operation codes, remaining quantities, converting weight to meters from the tube section, and
 * plan row numbering and compatibility.
 */
using System;
using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.Application;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.ProductionOrder.PO;
using Evmelia.ObroBex.Entities.ProductionOrder.PPL;
using Xunit;

namespace EvmeLia.Tests.Production
{
    public class OrderTests
    {
        private static readonly FixedClock Clock = new FixedClock { Now = new DateTime(2024, 3, 11, 8, 0, 0) };

        // The data layer fills the lazy collections.
        private class LoadedOperation : OperationSaleOrder
        {
            /// <summary>
            /// The sale orders go straight into the protected field, and every instance belongs to
            /// order P1, operation 0010, with quantity 500.
            /// </summary>
            public LoadedOperation(params SaleOrder[] sos) { _saleOrders = new EntityCollection<SaleOrder>(); foreach (SaleOrder so in sos) _saleOrders.Add(so); Po = "P1"; Opr = "0010"; Quantity = 500; }
        }

        private class LoadedRow : AbstractPPLRow<FeatureCode>
        {
            public LoadedRow(string row, short sequence, OperationSaleOrder op) { Row = row; Sequence = sequence; _operationEntity = op; }
        }

        private class LoadedPPL : PPLMaster<FeatureCode>
        {
            public LoadedPPL(OperationSaleOrder op, params AbstractPPLRow<FeatureCode>[] rows) : base(op) { _PPLRows = new EntityCollection<AbstractPPLRow<FeatureCode>>(); foreach (var r in rows) _PPLRows.Add(r); }
        }

        /// <summary>
        /// Adds a numeric feature with a bare definition and returns the same entity, so calls can
        /// be nested.
        /// </summary>
        private static T With<T>(T entity, FeatureCode code, object value) where T : BaseFeaturableEntity
        {
            entity.Features.Add(new Feature<FeatureCode>(new FeatureDefinition<FeatureCode> { FeatureKey = code, Type = FeatureType.Numeric }, value));
            return entity;
        }

        [Fact]
        public void OrderNavigatesAndRenumbersItsOperations()
        {
            Operation o10 = new Operation { Opr = "0010" }, o20 = new Operation { Opr = "0020" }, o30 = new Operation { Opr = "0030" };
            ProductionOrder po = new ProductionOrder("P1") { Operations = new EntityCollection<Operation> { o30, o10, o20 } };
            // Navigation follows the operation codes, not the stored order o30, o10, o20; there is
            // no next after the last code and no previous before the first.
            Assert.Same(o20, po.GetNextOpr("0010"));
            Assert.Same(o10, po.GetPrevOpr("0020"));
            Assert.Null(po.GetNextOpr("0030"));
            Assert.Null(po.GetPrevOpr("0010"));
            Assert.Same(o10, po.GetFirstOpr(null));
            Assert.Same(o30, po.GetLastOpr(null));

            // Renumbering walks the collection in its stored order, so o30, listed first, becomes
            // 0010, and the codes step by ten.
            po.OprCodesReorder();
            Assert.Equal(new[] { "0010", "0020", "0030" }, new[] { o30.Opr, o10.Opr, o20.Opr });
            po.AddSaleOrder(new SaleOrder { So = "S1", Position = "10" });
            Assert.NotNull(po.FindSo("S1", "10"));
            // A sale order is found only when both its number and its position match.
            Assert.Null(po.FindSo("S1", "20"));
        }

        [Fact]
        public void OprSplitsIntoMainAndRow()
        {
            // The part after the dash is the row number, so 0010-02 gives main 0010 and row 2.
            Operation opr = new Operation { Opr = "0010-02" };
            Assert.Equal("0010", opr.OprMain);
            Assert.Equal(2, opr.OprRow);
            opr.OprRow = 3;
            opr.OprMain = "0020";
            // The row is written back with two digits, and setting a row on a code that has none
            // appends one.
            Assert.Equal("0020-03", opr.Opr);
            opr.Opr = "0030";
            opr.OprRow = 5;
            Assert.Equal("0030-05", opr.Opr);
        }

        [Fact]
        public void RemainingQuantitiesComeFromTheOrderUnitOrTheFeatures()
        {
            Operation opr = With(With(With(new Operation { Quantity = 500, ProducedMeters = 20, ProducedPieces = 4, ProducedWeight = 200 }, FeatureCode.Length, 6000m), FeatureCode.Pieces, 10m), FeatureCode.Weight, 500m);
            // Without an order unit the remaining values come from the features: 10 - 4 = 6
            // pieces, 500 - 200 = 300 kg, and 40 meters remain after the 20 produced.
            Assert.Equal(new[] { 40f, 6f, 300f }, new[] { opr.RemainMeters, opr.RemainPieces, opr.RemainWeight });
            opr.QuantityUM = UnitOfMeasure.Meters;
            opr.Quantity = 100;
            // Once the order unit is meters the order quantity itself is used: 100 - 20 = 80.
            Assert.Equal(80f, opr.RemainMeters);
        }

        [Theory]
        [InlineData(null, 0, 0, 0, 312.5)]
        [InlineData(60.0, 2, 0, 0, 347.608)]
        [InlineData(0.0, 2, 40, 0, 126.008)]
        [InlineData(60.0, 2, 0, 0, 347.608, FeatureCode.EquivalentDiameter)]
        [InlineData(0.0, 2, 50, 30, 126.008)]
        [InlineData(0.0, 2, 0, 30, 312.5)]
        public void QuantityInMetersUsesTheSectionOfTheTube(double? diameter, int thickness, int side1, int side2, double expected, FeatureCode diameterCode = FeatureCode.Diameter)
        {
            // The order is 1000 in both scheduled and remaining quantity, so both conversions must
            // give the same length.
            OperationSaleOrder opr = new OperationSaleOrder { ScheduledQuantity = 1000, RemainQuantity = 1000 };
            // With no features the expected 312.5 is the fallback; a round tube uses diameter and
            // thickness, and EquivalentDiameter gives the same result as Diameter.
            if (diameter.HasValue)
                With(With(With(With(opr, diameterCode, diameter.Value), FeatureCode.Thickness, thickness), FeatureCode.Side1, side1), FeatureCode.Side2, side2);
            // For sided sections, a 40 side alone and a 50 by 30 section both have a perimeter of
            // 160 and expect 126.008, while a second side with no first side falls back to 312.5.
            Assert.Equal(expected, opr.ScheduledQuantityInMeter, 3);
            Assert.Equal(expected, opr.RemainQuantityInMeter, 3);
            // A CoefficientWeight feature takes over from the section and turns 1000 into 0.4.
            With(opr, FeatureCode.CoefficientWeight, 2.5);
            Assert.Equal(0.4, opr.ScheduledQuantityInMeter, 3);
        }

        [Fact]
        public void PlanRowsTakeTheNextRowAndSequenceOfTheirMaster()
        {
            // The fixed clock must be installed before rows are built, because each row takes its
            // StatusDate from it.
            ServerDateTime.Init(Clock);
            LoadedOperation op = new LoadedOperation(new SaleOrder { So = "S1", Position = "10", Customer = "C1" });
            LoadedPPL master = new LoadedPPL(op);
            Assert.Equal(500m, master.Quantity);
            // The first row of an empty plan is 010 with sequence 1, and it copies the sale order
            // and the order from the operation.
            AbstractPPLRow<FeatureCode> first = new AbstractPPLRow<FeatureCode>(master, op);
            Assert.Equal(new object[] { "010", (short)1, "S1", "P1", Clock.Now }, new object[] { first.Row, first.Sequence, first.SaleOrder, first.Po, first.StatusDate });
            master.PPLRows.Add(first);
            // Only rows already added to PPLRows count, so the second row is 020 with sequence 2.
            AbstractPPLRow<FeatureCode> second = new AbstractPPLRow<FeatureCode>(master, op);
            Assert.Equal("020", second.Row);
            Assert.Equal(2, second.Sequence);
        }

        [Theory]
        [InlineData("030", "040")]
        [InlineData("035", "040")]
        [InlineData("X", "010")]
        public void NextPlanRowRoundsUpToTheNextTen(string last, string expected)
        {
            ServerDateTime.Init(Clock);
            // The next row is the last row rounded up to the next ten, and a last row that is not
            // a number restarts at 010.
            Assert.Equal(expected, new LoadedPPL(new LoadedOperation(), new LoadedRow(last, 7, null)).NextPPLRow());
        }

        [Fact]
        public void PlanAcceptsAnOperationWithTheSameClassAndDimensions()
        {
            ServerDateTime.Init(Clock);
            LoadedOperation planned = With(new LoadedOperation(new SaleOrder()), FeatureCode.Thickness, 2m);
            LoadedPPL master = new LoadedPPL(planned, new LoadedRow("010", 1, planned));
            // A row is compatible when the thickness matches; a different thickness or an
            // operation with no sale order is refused.
            Assert.True(master.HasRowCompatible(With(new LoadedOperation(new SaleOrder()), FeatureCode.Thickness, 2m)));
            Assert.False(master.HasRowCompatible(With(new LoadedOperation(new SaleOrder()), FeatureCode.Thickness, 3m)));
            Assert.False(master.HasRowCompatible(With(new LoadedOperation(), FeatureCode.Thickness, 2m)));
            LoadedOperation thick = With(new LoadedOperation(new SaleOrder()), FeatureCode.Thickness, 3.0m), thin = With(new LoadedOperation(new SaleOrder()), FeatureCode.Thickness, 2.5m);
            // When the plan holds rows of 3.0 and 2.5, an operation of 2.5 matches the second row.
            Assert.True(new LoadedPPL(thick, new LoadedRow("010", 1, thick), new LoadedRow("020", 2, thin)).HasRowCompatible(With(new LoadedOperation(new SaleOrder()), FeatureCode.Thickness, 2.5m)));
            // A plan with no rows starts at row 010 and sequence 1.
            Assert.Equal("010", new LoadedPPL(planned).NextPPLRow());
            Assert.Equal(1, new LoadedPPL(planned).NextPPLSequence());
        }
    }
}
