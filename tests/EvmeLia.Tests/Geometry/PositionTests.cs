/*
 * Checks the 3D boxes and 2D rectangles of the geometry entities. The tests cover intersection,
 * bounding join, containment, distance, projection, merging, and the search for free space around
 * holes. Each shape is a start point plus a size, so its end is the start plus the size.
 * Free-space pieces are maximal and may overlap one another, which is why the lists are sorted as
 * text before comparing.
 */
using System.Collections.Generic;
using System.Linq;
using Evmelia.ObroBex.Entities.Geometrics;
using Xunit;

namespace EvmeLia.Tests.Geometry
{
    public class PositionTests
    {
        /// <summary>
        /// A cube with corner (x, y, z) and side d.
        /// </summary>
        private static Position Box(double x, double y, double z, double d)
        {
            return new Position(new Point(x, y, z), new Size(d, d, d));
        }

        private static Position2D Rect(double x, double y, double dx, double dy)
        {
            return new Position2D(new Point2D(x, y), new Size2D(dx, dy));
        }

        /// <summary>
        /// Prints each rectangle as "x,y+dxxdy" and sorts the strings, so the order in which pieces
        /// are returned does not matter.
        /// </summary>
        private static string Texts(IEnumerable<Position2D> list)
        {
            return string.Join(" ", list.Select(p => p.PInit.X + "," + p.PInit.Y + "+" + p.PSize.Dx + "x" + p.PSize.Dy).OrderBy(s => s));
        }

        [Fact]
        public void BoxesIntersectJoinAndMeasure()
        {
            // The cubes span 0–10 and 5–15, so they overlap in a 5-cube at 5 whichever side calls,
            // and their join spans 0–15; the volume is 10³ = 1000.
            Position a = Box(0, 0, 0, 10), b = Box(5, 5, 5, 10);

            Assert.Equal(Box(5, 5, 5, 5), a.Intersect(b));
            Assert.Equal(Box(5, 5, 5, 5), b.Intersect(a));
            Assert.Equal(Box(0, 0, 0, 15), a.Join(b));
            Assert.Equal(1000, a.GetVolume());
            // The gaps between the boxes are 3 on x, 4 on y and 0 on z, and √(9 + 16) = 5.
            Assert.Equal(5, Box(0, 0, 0, 1).GetDistance(Box(4, 5, 1, 1)), 9);
            Assert.Equal(8, a.GetCorners().Length);
            Assert.Equal(new Point(10, 10, 10), a.PEnd);
            Assert.Equal(Rect(0, 0, 10, 10), a.GetProjection(Point.ProjectionTypes.XZ));
        }

        [Fact]
        public void ContainmentAndIntersectionEdges()
        {
            Position a = Box(0, 0, 0, 10);

            // Bounds are closed: an equal box and the far corner both count as contained.
            Assert.True(a.Contains(Box(0, 0, 0, 10)));
            Assert.True(a.Contains(new Point(10, 10, 10)));
            Assert.False(a.Contains(Box(5, 5, 5, 10)));
            // CanContain compares sizes only, so a box placed far away still fits.
            Assert.True(a.CanContain(Box(50, 50, 50, 10)));
            Assert.False(a.CanContain(Box(0, 0, 0, 11)));
            Assert.Null(a.Intersect(Box(20, 0, 0, 5)));
            // Boxes that touch have distance 0.
            Assert.Equal(0, Box(0, 0, 0, 1).GetDistance(Box(1, 0, 0, 1)));
        }

        [Fact]
        public void ProjectionsOfAPointAndOfABox()
        {
            Point p = new Point(1, 2, 3);
            Assert.Equal(new Point2D(1, 2), new Point2D(p, Point.ProjectionTypes.XY));
            Assert.Equal(new Point2D(1, 3), new Point2D(p, Point.ProjectionTypes.XZ));
            Assert.Equal(new Point2D(2, 3), new Point2D(p, Point.ProjectionTypes.YZ));

            // The YZ projection takes y = 5 and z = 0 with sizes 2 and 4; the XZ size is 4 × 4 =
            // 16.
            Position box = new Position(new Point(2, 5, 0), new Size(4, 2, 4));
            Assert.Equal(Rect(5, 0, 2, 4), box.GetProjection(Point.ProjectionTypes.YZ));
            Assert.Equal(16, new Size2D(box.PSize, Point.ProjectionTypes.XZ).GetArea());
        }

        [Fact]
        public void RectanglesMergeAlongADirection()
        {
            // left spans x 0–5 and y 0–4, and right spans x 5–10 and y 1–5.
            Position2D left = Rect(0, 0, 5, 4), right = Rect(5, 1, 5, 4);

            // Merging along X spans both widths over the shared y range 1–4, giving 10 × 3; with
            // no shared y range the result is null.
            Assert.Equal(Rect(0, 1, 10, 3), left.MergeAlongDirection(right, Point2D.Axis2D.X));
            Assert.Null(left.MergeAlongDirection(Rect(0, 10, 5, 4), Point2D.Axis2D.X));
            Assert.Equal(Rect(0, 0, 10, 5), left.Join(right));
            // The intersection is the zero-width edge at x = 5, not null.
            Assert.Equal(Rect(5, 1, 0, 3), left.Intersect(right));
        }

        [Fact]
        public void FreeSpaceSplitsAroundAHole()
        {
            Position2D container = Rect(0, 0, 10, 10);
            List<Position2D> holes = new List<Position2D> { Rect(3, 3, 2, 2) };

            // A hole at 3–5 leaves four overlapping full strips: below it 10 × 3, left of it 3 ×
            // 10, above it from y = 5 10 × 5, and right of it from x = 5 5 × 10.
            Assert.Equal("0,0+10x3 0,0+3x10 0,5+10x5 5,0+5x10", Texts(container.SplitAroundHole(holes[0])));
            Assert.Equal("0,0+10x3 0,0+3x10 0,5+10x5 5,0+5x10", Texts(container.GetAllFreePos(holes)));
            // A 4 × 4 piece fits only the strips that are 5 thick; a 6 × 6 piece fits none.
            Assert.Equal("0,5+10x5 5,0+5x10", Texts(container.GetAllSuitableFreePos(holes, Rect(0, 0, 4, 4))));
            Assert.Empty(container.GetAllSuitableFreePos(holes, Rect(0, 0, 6, 6)));
        }

        [Fact]
        public void FreeSpaceKeepsOnlyTheLargestPiecesAroundTwoHoles()
        {
            Position2D container = Rect(0, 0, 10, 10);
            List<Position2D> holes = new List<Position2D> { Rect(1, 1, 2, 2), Rect(6, 6, 2, 2) };
            List<Position2D> free = container.GetAllFreePos(holes);

            // Free pieces may touch a hole but not overlap it, and no piece lies inside another.
            Assert.All(free, p => Assert.All(holes, h => Assert.True(p.Intersect(h) == null || p.Intersect(h).GetArea() == 0)));
            Assert.All(free, p => Assert.DoesNotContain(free, q => !ReferenceEquals(p, q) && q.Contains(p)));
            // The strip between the holes, x 3–6, runs the full height.
            Assert.Contains(Rect(3, 0, 3, 10), free);
        }

        [Fact]
        public void VerticalFreeSpaceJoinsPiecesOverNeighbouringHoles()
        {
            Position2D container = Rect(0, 0, 10, 10);
            List<Position2D> holes = new List<Position2D> { Rect(2, 0, 2, 3), Rect(4, 0, 2, 3) };

            // The vertical split keeps full-height columns beside the hole and a column above it,
            // from y = 3.
            Assert.Equal("0,0+2x10 2,3+2x7 4,0+6x10", Texts(container.VSplitAroundHole(holes[0])));
            Assert.Equal("0,0+2x10 2,3+2x7 4,3+2x7 6,0+4x10", Texts(container.GetAllFreeVPos(holes, 0)));
            // With 1 as the last argument, the pieces above the two neighbouring holes join into
            // one 4-wide piece; with 0 they stay separate.
            Assert.Equal("0,0+2x10 2,3+4x7 6,0+4x10", Texts(container.GetAllFreeVPos(holes, 1)));
            // A 3-wide piece does not fit the 2-wide left column.
            Assert.Equal("2,3+4x7 6,0+4x10", Texts(container.GetAllSuitableFreeVPos(holes, Rect(0, 0, 3, 5), 1)));
        }

        [Fact]
        public void BoxFreeSpaceAroundAHoleInAContainer()
        {
            Position container = Box(0, 0, 0, 10);
            // A 2-cube hole at 3–5 leaves six slabs, one on each side of it.
            List<Position> free = container.GetAllFreePos(new List<Position> { Box(3, 3, 3, 2) });

            Assert.Equal(6, free.Count);
            Assert.Contains(new Position(new Point(5, 0, 0), new Size(5, 10, 10)), free);
            // Only the three slabs that are 5 thick (x, y or z ≥ 5) can hold a 5-cube; the other
            // three are 3 thick.
            Assert.Equal(3, container.GetAllSuitableFreePos(new List<Position> { Box(3, 3, 3, 2) }, Box(0, 0, 0, 5)).Count);
        }
    }
}
