using System;

namespace Evmelia.ObroBex.Entities.Geometrics
{
	public class Size : ICloneable
	{
		#region Private members
		private double _dx;
		private double _dy;
		private double _dz;
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="dx">Dimensione asse x.</param>
		/// <param name="dy">Dimensione asse y.</param>
		/// <param name="dz">Dimensione asse z.</param>
		/// <remarks>Negativi -> 0.</remarks>
		public Size(double dx, double dy, double dz)
		{
			// Only the constructor clamps negatives to 0. The Dx, Dy and Dz setters store any
			// value, so GetVolume can still return a negative.
			_dx = (dx >= 0) ? dx : 0;
			_dy = (dy >= 0) ? dy : 0;
			_dz = (dz >= 0) ? dz : 0;
		}

		/// <summary>
		/// Costruttore copia.
		/// </summary>
		/// <param name="copy"></param>
		public Size(Size copy)
		{
			_dx = copy.Dx;
			_dy = copy.Dy;
			_dz = copy.Dz;
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Dimensione asse x.
		/// </summary>
		public double Dx
		{
			get { return _dx; }
			set { _dx = value; }
		}
		/// <summary>
		/// Dimensione asse y.
		/// </summary>
		public double Dy
		{
			get { return _dy; }
			set { _dy = value; }
		}
		/// <summary>
		/// Dimensione asse z.
		/// </summary>
		public double Dz
		{
			get { return _dz; }
			set { _dz = value; }
		}
		#endregion
		#region Metodi
		/// <summary>
		/// Restituisce il volume.
		/// </summary>
		/// <returns></returns>
		public double GetVolume()
		{
			return _dx * _dy * _dz;
		}
		#endregion

		#region Override
		public override string ToString()
		{
			return string.Format("({0:N}, {1:N}, {2:N})", this._dx, this._dy, this._dz);
		}
		#endregion

		#region ICloneable Members

		public object Clone()
		{
			Size s = new Size(this);

			return s;
		}

		public override bool Equals(object obj)
		{
			bool r = false;

			if ((obj != null) && (obj is Size))
			{
				Size s1 = (Size)obj;
				// Doubles are compared exactly. NaN never matches, so a Size holding NaN is not
				// equal even to itself.
				r = (this.Dx == s1.Dx) && (this.Dy == s1.Dy) && (this.Dz == s1.Dz);
			}

			return r;
		}

		public override int GetHashCode()
		{
			// Multiplication overflows silently in the default unchecked context. Field order
			// matters, so (1, 2, 3) and (2, 1, 3) usually hash differently. The hash follows
			// mutable fields, so changing a Size held in a hashed collection loses it.
			int hash = -2128831035;

			hash = (hash * 16777619) ^ Dx.GetHashCode();
			hash = (hash * 16777619) ^ Dy.GetHashCode();
			hash = (hash * 16777619) ^ Dz.GetHashCode();

			return hash;
		}

		#endregion
	}
}
