/*
 * Builds the inside corner of a unit cube for WPF 3D. The corner is three one-sided square faces:
 * a floor in the y=0 plane, a side wall in the x=0 plane and a back wall in the z=0 plane. Each
 * face is its own GeometryModel3D inside one Model3DGroup, so each can take a different material.
 * Build runs from every constructor before any transform is applied. Size and position come only
 * from the Transform property, which scales the unit corner and then translates it. Clone rebuilds
 * the geometry and copies the materials and the transform.
 */
using System.Windows.Media.Media3D;
using System.Windows.Media;
using System.Windows;


namespace Evmelia.ObroBex.Entities.Geometrics.Graphics3D
{
    using Point = System.Windows.Point;

    public class Room : BaseGraphics3D
    {
        /// <summary>
        /// Kept as fields so SetMaterial and Clone can reach each face after Build has put all
        /// three into Content; the faces share no mesh.
        /// </summary>
        private GeometryModel3D _floor;
        private GeometryModel3D _sideWall;
        private GeometryModel3D _backWall;

        public Room()
        {
            // The models must exist before Build, because Build fills in the Geometry and Material
            // of these same instances.
            _floor = new GeometryModel3D();
            _sideWall = new GeometryModel3D();
            _backWall = new GeometryModel3D();

            Build();
        }

        public Room(Position pos)
            : this()
        {
            // The position constructor runs the default constructor first, so the geometry already
            // exists when MoveToPos sets the transform.
            MoveToPos(pos);
        }

        public Room(Size s)
            : this()
        {
            // Only a scale is applied here, so the corner stays at the origin; for example, a size
            // of (4, 3, 5) gives a floor spanning 0..4 on x and 0..5 on z, and walls 3 high. A
            // later MoveToPos replaces this whole group.
            Transform3DGroup t3DGroup = new Transform3DGroup();
            t3DGroup.Children.Add(new System.Windows.Media.Media3D.ScaleTransform3D(s.Dx, s.Dy, s.Dz));
            Transform = t3DGroup;
        }

        public void SetMaterial(RoomSides rs, Material m)
        {
            // Any RoomSides value not listed leaves all three materials unchanged.
            switch (rs)
            {
                case RoomSides.FLOOR:
                    _floor.Material = m;
                    break;
                case RoomSides.SIDE_WALL:
                    _sideWall.Material = m;
                    break;
                case RoomSides.BACK_WALL:
                    _backWall.Material = m;
                    break;
                default:
                    break;
            }
        }

        public override object Clone()
        {
            // The new Room already has geometry and default materials from Build; only the three
            // materials and the transform are then replaced with clones of this room's.
            Room room = new Room();

            room.SetMaterial(RoomSides.FLOOR, (Material)this._floor.Material.Clone());
            room.SetMaterial(RoomSides.SIDE_WALL, (Material)this._sideWall.Material.Clone());
            room.SetMaterial(RoomSides.BACK_WALL, (Material)this._backWall.Material.Clone());
            room.Transform = (Transform3D) this.Transform.Clone();

            return room;
        }

        public override BaseGraphics3D CloneToPos(Position pos)
        {
            Room ret = (Room)Clone();
            // MoveToPos replaces the transform that Clone copied, so only the materials carry over
            // from the source.
            ret.MoveToPos(pos);
            return ret;
        }

        public override void MoveToPos(Position pos)
        {
            // Children of a Transform3DGroup apply in order, so scaling happens before translation
            // and the offset is not scaled; PInit (2,0,1) with PSize (4,3,5) puts the corner at
            // (2,0,1) and the far floor edge at (6,0,6).
            Transform3DGroup t3DGroup = new Transform3DGroup();
            t3DGroup.Children.Add(new System.Windows.Media.Media3D.ScaleTransform3D(pos.PSize.Dx, pos.PSize.Dy, pos.PSize.Dz));
            t3DGroup.Children.Add(new System.Windows.Media.Media3D.TranslateTransform3D(pos.PInit.X, pos.PInit.Y, pos.PInit.Z));
            Transform = t3DGroup;
        }

        private void Build()
        {
            MeshGeometry3D mesh = null;

            // Floor quad in the y=0 plane as two triangles with six separate vertices; the points
            // (1,0,0), (0,0,0), (0,0,1) wind counter-clockwise seen from +y, so the front face
            // points up into the cube.
            mesh = new MeshGeometry3D();
            mesh.Positions.Add(new Point3D(1, 0, 0));
            mesh.Positions.Add(new Point3D(0, 0, 0));
            mesh.Positions.Add(new Point3D(0, 0, 1));
            mesh.Positions.Add(new Point3D(0, 0, 1));
            mesh.Positions.Add(new Point3D(1, 0, 1));
            mesh.Positions.Add(new Point3D(1, 0, 0));
            mesh.TriangleIndices.Add(0);
            mesh.TriangleIndices.Add(1);
            mesh.TriangleIndices.Add(2);
            mesh.TriangleIndices.Add(3);
            mesh.TriangleIndices.Add(4);
            mesh.TriangleIndices.Add(5);
            // One normal per vertex, all +y, so the floor is lit as a flat face.
            mesh.Normals.Add(new Vector3D(0, 1, 0));
            mesh.Normals.Add(new Vector3D(0, 1, 0));
            mesh.Normals.Add(new Vector3D(0, 1, 0));
            mesh.Normals.Add(new Vector3D(0, 1, 0));
            mesh.Normals.Add(new Vector3D(0, 1, 0));
            mesh.Normals.Add(new Vector3D(0, 1, 0));
            // Each vertex maps to a corner of the texture, so one copy of a brush stretches over
            // the whole face.
            mesh.TextureCoordinates.Add(new Point(1, 1));
            mesh.TextureCoordinates.Add(new Point(0, 1));
            mesh.TextureCoordinates.Add(new Point(0, 0));
            mesh.TextureCoordinates.Add(new Point(0, 0));
            mesh.TextureCoordinates.Add(new Point(1, 0));
            mesh.TextureCoordinates.Add(new Point(1, 1));
            _floor.Geometry = mesh;

            // Side wall in the x=0 plane; its winding and its +x normals make the front face point
            // into the cube.
            mesh = new MeshGeometry3D();
            mesh.Positions.Add(new Point3D(0, 0, 0));
            mesh.Positions.Add(new Point3D(0, 1, 0));
            mesh.Positions.Add(new Point3D(0, 1, 1));
            mesh.Positions.Add(new Point3D(0, 1, 1));
            mesh.Positions.Add(new Point3D(0, 0, 1));
            mesh.Positions.Add(new Point3D(0, 0, 0));
            mesh.TriangleIndices.Add(0);
            mesh.TriangleIndices.Add(1);
            mesh.TriangleIndices.Add(2);
            mesh.TriangleIndices.Add(3);
            mesh.TriangleIndices.Add(4);
            mesh.TriangleIndices.Add(5);
            mesh.Normals.Add(new Vector3D(1, 0, 0));
            mesh.Normals.Add(new Vector3D(1, 0, 0));
            mesh.Normals.Add(new Vector3D(1, 0, 0));
            mesh.Normals.Add(new Vector3D(1, 0, 0));
            mesh.Normals.Add(new Vector3D(1, 0, 0));
            mesh.Normals.Add(new Vector3D(1, 0, 0));
            mesh.TextureCoordinates.Add(new Point(1, 0));
            mesh.TextureCoordinates.Add(new Point(1, 1));
            mesh.TextureCoordinates.Add(new Point(0, 1));
            mesh.TextureCoordinates.Add(new Point(0, 1));
            mesh.TextureCoordinates.Add(new Point(0, 0));
            mesh.TextureCoordinates.Add(new Point(1, 0));
            _sideWall.Geometry = mesh;

            // Back wall in the z=0 plane; its winding and its +z normals make the front face point
            // into the cube.
            mesh = new MeshGeometry3D();
            mesh.Positions.Add(new Point3D(0, 0, 0));
            mesh.Positions.Add(new Point3D(1, 0, 0));
            mesh.Positions.Add(new Point3D(1, 1, 0));
            mesh.Positions.Add(new Point3D(1, 1, 0));
            mesh.Positions.Add(new Point3D(0, 1, 0));
            mesh.Positions.Add(new Point3D(0, 0, 0));
            mesh.TriangleIndices.Add(0);
            mesh.TriangleIndices.Add(1);
            mesh.TriangleIndices.Add(2);
            mesh.TriangleIndices.Add(3);
            mesh.TriangleIndices.Add(4);
            mesh.TriangleIndices.Add(5);
            mesh.Normals.Add(new Vector3D(0, 0, 1));
            mesh.Normals.Add(new Vector3D(0, 0, 1));
            mesh.Normals.Add(new Vector3D(0, 0, 1));
            mesh.Normals.Add(new Vector3D(0, 0, 1));
            mesh.Normals.Add(new Vector3D(0, 0, 1));
            mesh.Normals.Add(new Vector3D(0, 0, 1));
            mesh.TextureCoordinates.Add(new Point(0, 0));
            mesh.TextureCoordinates.Add(new Point(1, 0));
            mesh.TextureCoordinates.Add(new Point(1, 1));
            mesh.TextureCoordinates.Add(new Point(1, 1));
            mesh.TextureCoordinates.Add(new Point(0, 1));
            mesh.TextureCoordinates.Add(new Point(0, 0));
            _backWall.Geometry = mesh;

            Model3DGroup topGroup = new Model3DGroup();

            // All faces start with _defMat until SetMaterial replaces them; only Material is set
            // and BackMaterial is not, so each face shows only its front side.
            _floor.Material = _defMat;
            _sideWall.Material = _defMat;
            _backWall.Material = _defMat;

            topGroup.Children.Add(_floor);
            topGroup.Children.Add(_sideWall);
            topGroup.Children.Add(_backWall);

            // Content holds the group, so the three faces move together under this visual's single
            // Transform.
            Content = topGroup;
        }

        /// <summary>
        /// Selects which face SetMaterial changes.
        /// </summary>
        public enum RoomSides { FLOOR, SIDE_WALL, BACK_WALL };
    }
}
