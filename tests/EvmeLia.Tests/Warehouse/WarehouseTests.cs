/*
 * Tests the warehouse entities: a plant's bays and cells and the sizes derived from them, cell
 * fill level, location ordering, and the stock sign of reason operations. It also tests when
 * shipment rows and supplier orders count as complete. LoadedRow and LoadedOrder subclass the
 * shipment entities to fill their protected collections directly, so rows and pickings can be
 * built in memory.
 */
using System.Linq;
using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.Warehouse;
using Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums;
using Evmelia.ObroBex.Entities.Warehouse.Console;
using Evmelia.ObroBex.Entities.Warehouse.Entry;
using Evmelia.ObroBex.Entities.Warehouse.Shipment;
using Xunit;

namespace EvmeLia.Tests.Warehouse
{
    public class WarehouseTests
    {
        // The data layer fills the pickings of a row and the rows of an order.
        private class LoadedRow : ShipOrderRow
        {
            public LoadedRow(decimal quantity, RowStatus status)
            {
                Quantity = quantity;
                Status = status;
                // Starts the row with an empty picking list for AddShipPicking to add to.
                _shipPicking = new EntityCollection<ShipRowPicking>();
            }
        }

        private class LoadedOrder : ShipOrder
        {
            public LoadedOrder(params ShipOrderRow[] rows)
            {
                _shipRows = new EntityCollection<ShipOrderRow>();
                foreach (ShipOrderRow r in rows) _shipRows.Add(r);
            }
        }

        private static ShipRowPicking Pick(string batch, SoPickingStatus status, decimal weight) =>
            new ShipRowPicking { Batch = batch, Status = status, Weight = weight };

        [Fact]
        public void FrozenPlantMeasuresItsBaysFromTheirCells()
        {
            Plant plant = new Plant("P1");
            // Bay B1 holds a 2 by 2 grid of cells. Its width of 9 comes from the 3 and 6 of C11
            // and C21, its length of 4 from 2 + 2, and its height of 5 from its tallest cell.
            Bay bay = new Bay("B1", "P1", 1, 2, 2);
            bay.AddCell(new Cell("C11", "B1", 1, 1, 2, 3, 4));
            bay.AddCell(new Cell("C12", "B1", 1, 2, 2, 3, 5));
            bay.AddCell(new Cell("C21", "B1", 2, 1, 2, 6, 1));
            bay.AddCell(new Cell("C22", "B1", 2, 2, 2, 3, 1));
            Bay small = new Bay("B2", "P1", 2, 1, 1);
            small.AddCell(new Cell("C", "B2", 1, 1, 1, 2, 7));
            plant.AddBay(bay);
            plant.AddBay(small);
            // Freeze fixes the plant and works out the sizes read below.
            plant.Freeze();

            Assert.Equal(new[] { 9.0, 4, 5 }, new[] { bay.Width, bay.Length, bay.Height });     // widest column of lengths, longest row of widths
            // Plant width sums the bays, 9 + 2 = 11. Length and height take the largest bay
            // values: 4, and 7 from the small bay's cell.
            Assert.Equal(new[] { 11.0, 4, 7 }, new[] { plant.Width, plant.Length, plant.Height });
            Assert.Same(small, plant.GetBay(2));
            Assert.Same(plant, small.Parent);
            Assert.Same(bay, bay.GetCell(2, 1).Parent);
            Assert.Equal(4, bay.Cells.Count());

            plant.AddBay(new Bay());                                   // frozen: nothing changes
            // RemCell is ignored too, so C11 is still found at (1, 1).
            bay.RemCell(bay.GetCell(1, 1));
            Assert.Equal(2, plant.BayCount);
            Assert.Equal("C11", bay.GetCell(1, 1).Code);
        }

        [Theory]
        [InlineData(4.0, 3.0, 0.75)]
        [InlineData(0.0, 3.0, 0.0)]
        public void CellFillLevelIsTheAllocatedShareOfItsHeight(double height, double allocated, double level)
        {
            // Allocating 3 of a height of 4 gives 0.75; a height of 0 gives 0 instead of dividing
            // by zero.
            Assert.Equal(level, new Cell { Height = height, AllocHeight = allocated }.FillLevel);
        }

        [Theory]
        [InlineData("10", "1", "9", "5", 1)]       // numbers compare as numbers
        [InlineData("1", "2", "1", "10", -1)]
        [InlineData("A", "9", "B", "1", -1)]       // text compares as text
        [InlineData("1", "A", "1", "A", 0)]
        public void LocationsCompareCoordinateByCoordinate(string a1, string a2, string b1, string b2, int expected)
        {
            Location a = new Location("W", "L1") { Coord01 = a1, Coord02 = a2 }, b = new Location("W", "L2") { Coord01 = b1, Coord02 = b2 };
            // Coordinates compare in order. '10' against '9' compares as numbers, so a is greater.
            // Equal first coordinates fall through to the second, where 2 < 10 as numbers. Against
            // a Cell the result is 0.
            Assert.Equal(expected, System.Math.Sign(a.Greater(b)));
            Assert.Equal(0, a.Greater(new Cell()));
        }

        [Theory]
        [InlineData(WarehouseOperation.Load, WarehouseOperation.Load, WarehouseOperation.Unload, 1, 1)]
        [InlineData(WarehouseOperation.Unload, WarehouseOperation.Unload, WarehouseOperation.None, -2, -1)]
        [InlineData(WarehouseOperation.Load, WarehouseOperation.None, WarehouseOperation.Unload, 0, 0)]
        public void StockSignIsTheSumOfTheOperations(WarehouseOperation supply, WarehouseOperation scrap, WarehouseOperation waitingShipment, int flagSignature, int reasonSignature)
        {
            Reason reason = new Reason("R1");
            reason.Operations.Supply = supply;
            reason.Operations.Scrap = scrap;
            reason.Operations.WaitingShipment = waitingShipment;
            // Load counts +1, Unload -1 and None 0, so Load + Load + Unload = 1. The reason's
            // Signature is only the sign, so -2 becomes -1.
            Assert.Equal(flagSignature, reason.Operations.Signature);
            Assert.Equal(reasonSignature, reason.Signature);
        }

        [Fact]
        public void ShipmentRowIsCompleteWhenConfirmedPickingsCoverItsQuantity()
        {
            LoadedRow row = new LoadedRow(1000, RowStatus.Ready);
            Assert.True(row.CanDelete());
            row.AddShipPicking(Pick("B2", SoPickingStatus.Waiting, 500));
            Assert.True(row.CanDelete());                               // only waiting pickings: nothing was loaded
            row.AddShipPicking(Pick("B1", SoPickingStatus.Confirmed, 600));
            // Only confirmed pickings count: 600 of 1000 falls short, and the waiting 500 is
            // ignored.
            Assert.False(row.IsComplete);
            row.AddShipPicking(Pick("B3", SoPickingStatus.Confirmed, 400));
            // 600 + 400 confirmed reaches the row's quantity of 1000.
            Assert.True(row.IsComplete);
            Assert.False(row.CanDelete());

            ShipOrder order = new LoadedOrder(new LoadedRow(1, RowStatus.Waiting), new LoadedRow(1, RowStatus.Suspended), new LoadedRow(1, RowStatus.InProcess));
            // From rows that are Waiting, Suspended and InProcess, the order reports Waiting, with
            // two rows not in process.
            Assert.Equal(RowStatus.Waiting, order.Status);
            Assert.Equal(2, order.NumberRowsNotInProcess);
            Assert.False(order.ShipRows[0].CanDelete());
            // Setting the order's status carries it to its rows, so no row is left outside
            // InProcess.
            order.Status = RowStatus.InProcess;
            Assert.Equal(0, order.NumberRowsNotInProcess);
            Assert.False(order.ShipRows[1].CanDelete());
            // An order with no rows reports Ready.
            Assert.Equal(RowStatus.Ready, new ShipOrder().Status);
        }

        [Theory]
        [InlineData(1000f, 1000.0, null, null, true)]
        [InlineData(1000f, 999.0, null, null, false)]
        [InlineData(1000f, 500.0, (ushort)10, 12, true)]          // pieces are enough when the weight is not
        [InlineData(null, null, (ushort)10, 9, false)]
        [InlineData(0f, 5.0, null, null, false)]
        public void SupplierOrderIsCompletedByWeightOrPieces(float? weight, double? realWeight, ushort? pieces, int? realPieces, bool completed)
        {
            SupplierOrder order = new SupplierOrder { Weight = weight, RealWeight = realWeight, Pieces = pieces, RealPieces = realPieces };
            // The order is complete when the real weight reaches the ordered weight or the real
            // pieces reach the ordered pieces. 500 of 1000 fails on weight, but 12 of 10 pieces
            // passes. An ordered weight of 0 is not met by a real weight of 5.
            Assert.Equal(completed, order.Completed);
        }
    }
}
