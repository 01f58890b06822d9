using System;

namespace Evmelia.ObroBex.Entities.Geometrics
{
	/// <summary>
	/// Classe Size2D.
	/// </summary>
	public class Size2D : ICloneable
	{
		#region Private members
		private double _dx;
		private double _dy;
		#endregion

		#region Costruttori
		/// <summary>
		/// Costruttore.
		/// </summary>
		/// <param name="dx">Dimensione asse x.</param>
		/// <param name="dy">Dimensione asse y.</param>
		public Size2D(double dx, double dy)
		{
			// Zero and negatives both become 0. The projection constructor below copies values
			// without clamping.
			_dx = (dx > 0) ? dx : 0;
			_dy = (dy > 0) ? dy : 0;
		}

		/// <summary>
		/// Costruttore copia.
		/// </summary>
		/// <param name="copy"></param>
		public Size2D(Size2D copy)
		{
			_dx = copy.Dx;
			_dy = copy.Dy;
		}

		/// <summary>
		/// Costruttore copia 2D.
		/// </summary>
		/// <param name="copy"></param>
		/// <param name="pt"></param>
		public Size2D(Size copy, Point.ProjectionTypes pt)
		{
			// Takes the two axes of the chosen plane. Size (1, 2, 3) gives (1; 2) for XY, (1; 3)
			// for XZ and (2; 3) for YZ. Any other projection leaves both at 0.
			if (pt == Point.ProjectionTypes.XY)
			{
				_dx = copy.Dx;
				_dy = copy.Dy;
			}
			else if (pt == Point.ProjectionTypes.XZ)
			{
				_dx = copy.Dx;
				_dy = copy.Dz;
			}
			else if (pt == Point.ProjectionTypes.YZ)
			{
				_dx = copy.Dy;
				_dy = copy.Dz;
			}
		}
		#endregion

		#region Proprietà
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
		#endregion
		#region Metodi
		/// <summary>
		/// Restituisce l'area.
		/// </summary>
		/// <returns>Area.</returns>
		public double GetArea()
		{
			return _dx * _dy;
		}
		#endregion
		#region Override
		public override string ToString()
		{
			return string.Format("({0:N}; {1:N})", this._dx, this._dy);
		}
		#endregion

		#region ICloneable Members

		public object Clone()
		{
			Size2D s = new Size2D(this);

			return s;
		}

		public override bool Equals(object obj)
		{
			bool r = false;

			if ((obj != null) && (obj is Size2D))
			{
				Size2D s1 = (Size2D)obj;
				// Doubles are compared exactly, as in Size. A Size2D never equals a Size, even
				// with matching values.
				r = (this.Dx == s1.Dx) && (this.Dy == s1.Dy);
			}

			return r;
		}

		public override int GetHashCode()
		{
			// Same mixing as Size.GetHashCode, applied to Dx then Dy.
			int hash = -2128831035;

			hash = (hash * 16777619) ^ Dx.GetHashCode();
			hash = (hash * 16777619) ^ Dy.GetHashCode();

			return hash;
		}

		#endregion
	}
}
