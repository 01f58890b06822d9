/*
 * Builds a flat right triangle for WPF 3D in the y=0 plane, with its right angle at the origin and
 * its legs along x and z. MoveToPos scales the triangle and then translates it, so PSize stretches
 * the legs and PInit moves the corner. The mesh has no texture coordinates. Clone copies only the
 * material, and CloneToPos then places the copy.
 */
using System.Windows.Media.Media3D;
using System.Windows.Media;
using System.Windows;

namespace Evmelia.ObroBex.Entities.Geometrics.Graphics3D
{
    public class TriangularPanel : BaseGraphics3D
    {
        public TriangularPanel()
        {
            Build();
        }

        public TriangularPanel(Position pos)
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
            TriangularPanel ret = new TriangularPanel();

            ret.SetMaterial((Material)((GeometryModel3D)this.Content).Material.Clone());

            return ret;
        }

        public override BaseGraphics3D CloneToPos(Position pos)
        {
            TriangularPanel ret = (TriangularPanel)Clone();
            ret.MoveToPos(pos);
            return ret;
        }

        public override void MoveToPos(Position pos)
        {
            Transform3DGroup t3DGroup = new Transform3DGroup();
            // With PInit (1,0,1) and PSize (3,1,2) the corners land at (1,0,1), (1,0,3) and
            // (4,0,1).
            t3DGroup.Children.Add(new System.Windows.Media.Media3D.ScaleTransform3D(pos.PSize.Dx, pos.PSize.Dy, pos.PSize.Dz));
            t3DGroup.Children.Add(new System.Windows.Media.Media3D.TranslateTransform3D(pos.PInit.X, pos.PInit.Y, pos.PInit.Z));
            Transform = t3DGroup;
        }

        private void Build()
        {
            MeshGeometry3D mesh = new MeshGeometry3D();
            // Wound (0,0,0), (0,0,1), (1,0,0) so the front face, the only side given a material,
            // points along +y like the normals.
            mesh.Positions.Add(new Point3D(0, 0, 0));
            mesh.Positions.Add(new Point3D (0, 0, 1));
            mesh.Positions.Add(new Point3D (1, 0, 0));
            mesh.TriangleIndices.Add(0); 
            mesh.TriangleIndices.Add(1); 
            mesh.TriangleIndices.Add(2);
            mesh.Normals.Add(new Vector3D(0, 1, 0));
            mesh.Normals.Add(new Vector3D(0, 1, 0));
            mesh.Normals.Add(new Vector3D(0, 1, 0));

            GeometryModel3D model = new GeometryModel3D();
            model.Geometry = mesh;
            model.Material = _defMat;

            Content = model;
        }
    }
}
