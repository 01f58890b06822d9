/*
 * Abstract base for WPF 3D visuals that adds an Id and an Index and gives each instance a white
 * diffuse default material; subclasses must implement cloning and placement against a Position.
 */
using System;
using System.Windows.Media.Media3D;
using System.Windows.Media;

namespace Evmelia.ObroBex.Entities.Geometrics.Graphics3D
{
    public abstract class BaseGraphics3D : ModelVisual3D, ICloneable
    {
        /// <summary>
        /// Protected so derived classes can read or replace it; it is set only in the constructor.
        /// </summary>
        protected Material _defMat;

        private string _id;
        private int _index;

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public BaseGraphics3D()
        {
            _defMat = new DiffuseMaterial(new SolidColorBrush(Colors.White));
        }

        public abstract BaseGraphics3D CloneToPos(Position pos);
        public abstract void MoveToPos(Position pos);
        public abstract object Clone();
    }
}
