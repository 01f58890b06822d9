/*
 * Tests batch quantities, consumption, verification levels and picking built from batches.
 * LoadedBatch stands in for the data layer by returning a fixed product. Every batch from the
 * Batch helper weighs 1000, measures 600 meters and holds 10 pieces, so each piece is 100 kg and
 * 60 m. The expectations below are traced from those numbers.
 */
using System;
using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;
using Evmelia.ObroBex.Entities.ProductionOrder.CPT;
using Evmelia.ObroBex.Entities.ProductionOrder.PO;
using Evmelia.ObroBex.Entities.ProductionOrder.Products;
using Xunit;

namespace EvmeLia.Tests.Production
{
    public class BatchTests
    {
        // The data layer loads the batch's product lazily.
        private class LoadedBatch : BatchField
        {
            private readonly Product _product;
            /// <summary>
            /// A null unit leaves the product null, which exercises the case where the batch has no
            /// product.
            /// </summary>
            public LoadedBatch(UnitOfMeasure? measUnit) { _product = measUnit.HasValue ? new Product { MeasUnit = measUnit.Value } : null; }
            public override Product ProductEntity { get { return _product; } }
        }

        private static BatchField Batch(UnitOfMeasure? measUnit = null)
        {
            return new LoadedBatch(measUnit) { BatchCode = "B1", ProductCode = "T60", Weight = 1000, Meters = 600, Pieces = 10 };
        }

        [Theory]
        [InlineData(0, 0, 850, OprQtyFlag.Low)]
        [InlineData(0, 0, 1000, OprQtyFlag.Good)]
        [InlineData(0, 0, 1100, OprQtyFlag.Over)]
        [InlineData(1100, 900, 950, OprQtyFlag.Good)]
        [InlineData(1100, 900, 899, OprQtyFlag.Low)]
        [InlineData(1100, 900, 1101, OprQtyFlag.Over)]
        public void AmountFlagsProducedAgainstToProduceOrTheTolerance(float max, float min, int produced, OprQtyFlag expected)
        {
            // RemainToProduce is 1000 - 400 = 600, taken from Good rather than from Produced.
            Amount amount = new Amount { ToProduce = 1000, Produced = produced, Good = 400 };
            // With both limits 0, Produced is compared with ToProduce; otherwise 900 to 1100 is
            // the good band, so 899 is Low and 1101 is Over.
            amount.SetTollerance(max, min);
            Assert.Equal(expected, amount.QuantityFlag);
            Assert.Equal(600m, amount.RemainToProduce);
        }

        [Fact]
        public void ConsumedWeightGivesWholePiecesAndTheirMeters()
        {
            // No QuantityUM is set, so 250 is read as weight. 250 kg is 2.5 pieces, cut to 2 whole
            // pieces, and 2 × 60 = 120 m. The product unit is meters, so the warehouse quantity is
            // also 120.
            ConsumeBatch cns = new ConsumeBatch { Batch = Batch(UnitOfMeasure.Meters), ConsumedQuantity = 250 };
            Assert.Equal(250m, cns.ConsumedWeight);
            Assert.Equal(2, cns.ConsumedPieces);
            Assert.Equal(120m, cns.ConsumedMeters);
            Assert.Equal(120m, cns.WarehouseConsumedQuantity);
        }

        [Theory]
        [InlineData(UnitOfMeasure.Meters, 130, 2, 130, 200)]
        [InlineData(UnitOfMeasure.Pieces, 3, 3, 180, 300)]
        public void ConsumedMetersOrPiecesGiveTheOtherQuantities(UnitOfMeasure um, int consumed, int pieces, int meters, int weight)
        {
            // 130 m keeps its meters and is 2 whole pieces weighing 200, while 3 pieces give 180 m
            // and 300 kg.
            ConsumeBatch cns = new ConsumeBatch { Batch = Batch(), ConsumedQuantity = consumed, QuantityUM = um };
            Assert.Equal(pieces, cns.ConsumedPieces);
            Assert.Equal(weight, cns.ConsumedWeight);
            Assert.Equal(meters, cns.ConsumedMeters);
        }

        [Fact]
        public void GlobalVerifyIsTheWorstLevelUnlessBypassed()
        {
            ConsumeBatch cns = new ConsumeBatch { Batch = Batch() };
            // With no verify entries the global level is Green.
            Assert.Equal(VerifyLevel.Green, cns.GlobalVerify);
            cns.AddVerify(new ConsumeVerify { Key = ConsumeVerify.VER_IS_USED, Level = VerifyLevel.Yellow });
            Assert.Equal(VerifyLevel.Yellow, cns.GlobalVerify);
            Assert.Equal(VerifyLevel.Yellow, cns.Used.Level);
            cns.AddVerify(new ConsumeVerify { Key = ConsumeVerify.VER_ISSUE, Level = VerifyLevel.Red });
            Assert.Equal(VerifyLevel.Red, cns.GlobalVerify);
            // Adding the bypass entry lowers the global level from Red back to Yellow.
            cns.AddVerify(new ConsumeVerify { Key = ConsumeVerify.VER_BYPASSED, Level = VerifyLevel.Green });
            Assert.Equal(VerifyLevel.Yellow, cns.GlobalVerify);
        }

        [Theory]
        [InlineData(null, 1000)]
        [InlineData(UnitOfMeasure.Meters, 600)]
        [InlineData(UnitOfMeasure.Pieces, 10)]
        [InlineData(UnitOfMeasure.Kg, 1000)]
        [InlineData(UnitOfMeasure.Foot, 1968)]
        [InlineData(UnitOfMeasure.Inch, 1000)]
        public void WarehouseQuantityFollowsTheProductUnit(UnitOfMeasure? measUnit, int expected)
        {
            // The batch quantity is 1968 ft. A foot product keeps it, meters and pieces products
            // give the batch's 600 and 10, and no product, kilograms or inches give the weight
            // 1000.
            BatchField bf = Batch(measUnit);
            bf.Quantity = 1968;
            bf.QuantityUM = UnitOfMeasure.Foot;
            Assert.Equal(expected, bf.WarehouseQuantity);
        }

        [Fact]
        public void BatchProviderFallsBackToTheConfiguredDatabase()
        {
            Assert.Equal("Evmelia.ObroBex.Data.SqlServer.ProductionOrder.CPT.BatchFieldProvider", Batch().ProviderTypeName);
            Assert.Equal("Evmelia.ObroBex.Data.SqlServer", Batch().ProviderAssemblyName);
        }

        [Fact]
        public void ConfirmKeepsEachOriginBatchOnce()
        {
            ConfirmBatch confirm = new ConfirmBatch(Guid.NewGuid(), Batch());
            // Before any origin is added, FirtsOriginBatches still returns an object, with an
            // empty batch code.
            Assert.Equal("", confirm.FirtsOriginBatches.BatchCode);
            ConsumeBatch origin = new ConsumeBatch { ConsumeId = Guid.NewGuid(), Batch = new BatchField { BatchCode = "C1" } };
            confirm.AddOriginBatch(origin);
            // The copy counts as the same origin, so the count ends at two and the first batch
            // added stays first.
            confirm.AddOriginBatch(new ConsumeBatch(origin));
            confirm.AddOriginBatch(new ConsumeBatch { ConsumeId = Guid.NewGuid(), Batch = new BatchField { BatchCode = "C2" } });
            Assert.Equal(2, confirm.OriginBatches.Count);
            Assert.Equal("C1", confirm.FirtsOriginBatches.BatchCode);
        }

        [Fact]
        public void PickingTakenFromABatchFollowsItsOperation()
        {
            Operation opr = new Operation { Po = "P1", Opr = "0010" };
            opr.OpPicking = new EntityCollection<OpPicking> { new OpPicking(Batch(), opr) };
            // Changing the operation code after the picking exists shows that the picking follows
            // its operation; its quantity of 1000 matches the batch weight.
            opr.Opr = "0020";
            OpPicking pick = opr.OpPicking[0];
            Assert.Equal(new[] { "P1", "0020", "B1", "T60" }, new[] { pick.Po, pick.Operation, pick.BatchCode, pick.ProductCode });
            Assert.Equal(1000m, pick.Quantity);
            Assert.Equal("0020", ((OpPicking)pick.CreateClone()).Operation);
        }
    }
}
