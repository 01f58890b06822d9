/*
 * Builds a textured sphere for WPF 3D as one mesh. The mesh starts as a unit sphere centred at the
 * origin and is fitted into a box by a transform. Build walks a grid of height and angle values.
 * For each grid point GetPosition gives the point, GetNormal the surface direction and
 * GetTextureCoordinate the texture position. Neighbouring grid points are then joined into two
 * triangles per cell. Clone copies only the material, and CloneToPos then places the copy with
 * MoveToPos.
 */
using System;
using System.Windows.Media.Media3D;
using System.Windows.Media;
using System.Windows;

namespace Evmelia.ObroBex.Entities.Geometrics.Graphics3D
{
    using Point = System.Windows.Point;

    public class Sphere : BaseGraphics3D
    {
        public Sphere()
        {
            Build();
        }

        public Sphere(Position pos)
            : this()
        {
            MoveToPos(pos);
        }

        public void SetMaterial(Material m)
        {
            ((GeometryModel3D)this.Content).Material = m;
        }

        public override object Clone()
        {
            Sphere ret = new Sphere();

            // The new Sphere already has its mesh from Build, so only the material is copied; the
            // transform is set later by CloneToPos through MoveToPos.
            ret.SetMaterial((Material)((GeometryModel3D)this.Content).Material.Clone());

            return ret;
        }

        public override BaseGraphics3D CloneToPos(Position pos)
        {
            Sphere ret = (Sphere)Clone();
            ret.MoveToPos(pos);
            return ret;
        }

        public override void MoveToPos(Position pos)
        {
            Transform3DGroup t3DGroup = new Transform3DGroup();
            // The unit sphere spans -1..1 on each axis, so it is scaled by half the size and its
            // centre is moved to the middle of the box; PInit (0,0,0) with PSize (2,4,2) gives
            // scale (1,2,1) and centre (1,2,1), filling 0..2, 0..4, 0..2.
            t3DGroup.Children.Add(new System.Windows.Media.Media3D.ScaleTransform3D(pos.PSize.Dx / 2, pos.PSize.Dy / 2, pos.PSize.Dz / 2));
            t3DGroup.Children.Add(new System.Windows.Media.Media3D.TranslateTransform3D(pos.PInit.X + pos.PSize.Dx / 2, pos.PInit.Y + pos.PSize.Dy / 2, pos.PInit.Z + pos.PSize.Dz / 2));
            Transform = t3DGroup;
        }

        private Point3D GetPosition(double t, double y)
        {
            // Here y is a height in -1..1, not an angle, and the ring radius follows from x² + y²
            // + z² = 1; at y = ±1 the radius is 0, so every point of the top and bottom rows lies
            // on the pole.
            double radius = Math.Sqrt(1 - (y * y));
            double x = radius * Math.Cos(t);
            double z = radius * Math.Sin(t);

            return new Point3D(x,y,z);
        }

        private Vector3D GetNormal(double t, double y)
        {
            // On a unit sphere centred at the origin the position vector is already the outward
            // unit normal.
            return (Vector3D) GetPosition(t, y);
        }

        private Point GetTextureCoordinate(double t, double y)
        {
            Matrix m;
            m = new Matrix();

            // The matrix maps t to u = t/(2π) and y to v = -y/2; for example t = π, y = 0 gives
            // (0.5, 0), and v runs from 0.5 at the bottom to -0.5 at the top.
            m.Scale(0.5 / Math.PI, -0.5);
            Point p = new Point(t, y);
            p = p * m;
            return p;
        }

        private void Build()
        {
            // Rings are spaced evenly in height: 32 steps of 2/32 = 0.0625 from -1 to 1.
            int longitudeCount = 32;
            int latitudeCount = 32;
            double spanLongitude = Graphics3DUtils.DegToRad(360);
            double minLatitude = -1;
            double maxLatitude = 1;

            double deltaLongitude = spanLongitude / longitudeCount;
            double deltaLatitude = (maxLatitude - minLatitude) / latitudeCount;

            MeshGeometry3D mesh = new MeshGeometry3D();

            for (int j = 0; j <= latitudeCount; j++)
            {
                double latitude = minLatitude + (j * deltaLatitude);
                // The loops include both ends, so each ring has 33 vertices, and the seam vertex
                // is written twice with u = 0 and u = 1 so the texture does not wrap back across a
                // triangle; 33 × 33 = 1089 vertices in all.
                for (int i = 0; i <= longitudeCount; i++)
                {
                    double longitude = i * deltaLongitude;
                    mesh.Positions.Add(GetPosition(longitude, latitude));
                    mesh.Normals.Add(GetNormal(longitude, latitude));
                    mesh.TextureCoordinates.Add(GetTextureCoordinate(longitude, latitude));
                }
            }

            for (int j = 0; j < latitudeCount; j++)
            {
                for (int i = 0; i < longitudeCount; i++)
                {
                    // c and d are the start indices of rows j and j+1 (33 apart); for j = 0, i = 0
                    // the triangles are (0,33,1) and (1,33,34), wound so their front faces point
                    // outward, and the mesh has 2 × 32 × 32 = 2048 triangles.
                    int a = i;
                    int b = i + 1;
                    int c = j * (longitudeCount + 1);
                    int d = (j + 1) * (longitudeCount + 1);

                    mesh.TriangleIndices.Add(a + c);
                    mesh.TriangleIndices.Add(a + d);
                    mesh.TriangleIndices.Add(b + c);
                    mesh.TriangleIndices.Add(b + c);
                    mesh.TriangleIndices.Add(a + d);
                    mesh.TriangleIndices.Add(b + d);

                }
            }

            GeometryModel3D model = new GeometryModel3D();
            model.Geometry = mesh;

            model.Material = _defMat;

            Content = model;


        }
    }
}
