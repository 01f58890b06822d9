/*
 * Tests that sync records in the old and the new layout compare field by field through
 * ISyncComparable.DoCompare. The new-side records are built from production order entities, and
 * the old-side ones are filled by hand with the same values. Each test first expects a match with
 * an empty message, then changes fields to check the mismatch text.
 */
using System;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.ProductionOrder.CPT;
using Evmelia.ObroBex.Entities.ProductionOrder.PO;
using Evmelia.ObroBex.Entities.Sync.Common;
using Xunit;
using Old = Evmelia.ObroBex.Entities.Sync.OldObroBexSync;
using New = Evmelia.ObroBex.Entities.Sync.NewObroBexSync;

namespace EvmeLia.Tests.ObroBex
{
    public class SyncTests
    {
        private static readonly DateTime Delivery = new DateTime(2024, 3, 11);

        /// <summary>
        /// The message holds one line per differing field, each ending in CRLF, and is empty on a
        /// match.
        /// </summary>
        private static void AssertCompare(ISyncComparable oldSide, ISyncComparable newSide, bool expected, string expectedMessage)
        {
            string message;
            Assert.Equal(expected, oldSide.DoCompare(newSide, false, out message));
            Assert.Equal(expectedMessage, message);
        }

        [Fact]
        public void OldPoComparesWithTheNewProductionOrder()
        {
            ProductionOrder po = new ProductionOrder("P1") { ProductCode = "T60", ProductDesc = "Tube 60", Quantity = 2350.4f, QuantityUM = UnitOfMeasure.Kg, Delivery = Delivery, Plant = "PL1" };
            po.AddSaleOrder(new SaleOrder { So = "S1", Position = "10", Customer = "C1", CustomerDesc = "Customer 1" });
            // Quantity is a double here while the order holds a float, and the two still compare
            // equal for 2350.4.
            Old.SyncPo old = new Old.SyncPo { Po = "P1", ProductCode = "T60", ProductDescription = "Tube 60", Quantity = 2350.4, QuantityUM = UnitOfMeasure.Kg, Delivery = Delivery, Plant = "PL1", SaleOrder = "S1", Position = "10", Customer = "C1", CustomerDescription = "Customer 1" };
            New.SyncPo now = new New.SyncPo(po);

            AssertCompare(old, now, true, "");
            Assert.Equal("P1", now.CmpId);
            old.Quantity = 999;
            old.Customer = "C2";
            // Each differing field adds "Name KO: OLD = old - NEW = new", and Quantity is listed
            // before Customer.
            AssertCompare(old, now, false, "Quantity KO: OLD = 999 - NEW = 2350.4\r\nCustomer KO: OLD = C2 - NEW = C1\r\n");
            // Comparing with an empty old-layout record reports no match but leaves the message
            // empty.
            AssertCompare(old, new Old.SyncPo(), false, "");
        }

        [Fact]
        public void OldOperationComparesWithTheNewOperation()
        {
            Operation opr = new Operation { Po = "P1", Opr = "0010", FeatureGroup = "TUBE", OperationType = "KAYNAK", OprDescription = "Welding", ProductCode = "T60", Quantity = 2350.4f, QuantityUM = UnitOfMeasure.Kg, Workcenter = "WC1", NextOpr = "0020", PrevOpr = "", Sequence = 1 };
            // OprMain, OprRow and Status are copied from the operation, so only the fields set by
            // hand can differ.
            Old.SyncOperation old = new Old.SyncOperation { Po = "P1", Opr = "0010", FeatureGroup = "TUBE", OperationType = "KAYNAK", OprDescription = "Welding", OprMain = opr.OprMain, OprRow = opr.OprRow, ProductCode = "T60", Quantity = 2350.4, QuantityUM = UnitOfMeasure.Kg, Workcenter = "WC1", Status = opr.Status, NextOpr = "0020", Sequence = 1 };

            AssertCompare(old, new New.SyncOperation(opr), true, "");
            old.Workcenter = "WC2";
            AssertCompare(old, new New.SyncOperation(opr), false, "Workcenter KO: OLD = WC2 - NEW = WC1\r\n");
        }

        [Fact]
        public void OldConsumeBatchComparesWithTheNewConsumeBatch()
        {
            ConsumeBatch bat = new ConsumeBatch { Batch = new BatchField { BatchCode = "B1" }, Workcenter = "WC1", Start = Delivery, Po = "P1", Opr = "0010", Operator = "Mario", Shift = "A" };
            // The old record's InsDate pairs with the new record's Start, which also becomes
            // CmpDateTime.
            Old.SyncConsumeBatch old = new Old.SyncConsumeBatch { BatchCode = "B1", Workcenter = "WC1", InsDate = Delivery, Po = "P1", Opr = "0010", Operator = "Mario", Shift = "A" };
            New.SyncConsumeBatch now = new New.SyncConsumeBatch(bat);

            AssertCompare(old, now, true, "");
            Assert.Equal(Delivery, now.CmpDateTime);
            old.Shift = "B";
            AssertCompare(old, now, false, "Shift KO: OLD = B - NEW = A\r\n");
        }
    }
}
