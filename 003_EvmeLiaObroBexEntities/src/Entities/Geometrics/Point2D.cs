using System;

namespace Evmelia.ObroBex.Entities.Geometrics
{
	/// <summary>
	/// Punto nel piano 2D (X, Y).
	/// </summary>
	public class Point2D
	{
		/// <summary>
		/// Assi del piano 2D.
		/// </summary>
		public enum Axis2D
		{
			X,
			Y
		}

		#region Private members
		private double _x;
		private double _y;
		#endregion

		#region Costruttori
		/// <summary>
		/// Costruttore.
		/// </summary>
		/// <param name="x">Coordinata x.</param>
		/// <param name="y">Coordinata y.</param>
		public Point2D(double x, double y)
		{
			_x = x;
			_y = y;
		}

		/// <summary>
		/// Costruttore copia.
		/// </summary>
		/// <param name="copy">Punto da copiare.</param>
		public Point2D(Point2D copy) : this(copy.X, copy.Y) {}

		/// <summary>
		/// Costruttore copia 2D: proiezione di un punto 3D sul piano indicato.
		/// </summary>
		/// <param name="copy">Punto 3D da proiettare.</param>
		/// <param name="pt">Piano di proiezione: XY -> (X, Y), XZ -> (X, Z), YZ -> (Y, Z).</param>
		public Point2D(Point copy, Point.ProjectionTypes pt)
		{
			// Any other projection value leaves both coordinates at 0.
			if (pt == Point.ProjectionTypes.XY)
			{
				_x = copy.X;
				_y = copy.Y;
			}
			else if (pt == Point.ProjectionTypes.XZ)
			{
				_x = copy.X;
				_y = copy.Z;
			}
			else if (pt == Point.ProjectionTypes.YZ)
			{
				_x = copy.Y;
				_y = copy.Z;
			}
		}
		#endregion

		#region Proprietà
		/// <summary>
		/// Coordinata x.
		/// </summary>
		public double X
		{
			get { return _x; }
		}

		/// <summary>
		/// Coordinata y.
		/// </summary>
		public double Y
		{
			get { return _y; }
		}
		#endregion

		#region Metodi
		/// <summary>
		/// Ordina i punti lungo l'asse X, a parità di X per Y.
		/// </summary>
		/// <param name="other">Punto da confrontare.</param>
		/// <returns>Negativo, zero o positivo se il punto precede, coincide o segue other.</returns>
		public int CompareTo(Point2D other)
		{
			// Lexicographic order: X first, and Y only breaks ties. For example, (1, 9) precedes
			// (2, 0). Doubles are compared exactly, with no tolerance.
			int r = _x.CompareTo(other.X);
			if (r == 0)
			{
				r = _y.CompareTo(other.Y);
			}

			return r;
		}
		#endregion

		#region Override
		/// <summary>
		/// Coordinate del punto, nel formato di Size2D.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// N formats with the current culture's separators and decimal digits, so the output is
			// rounded for display and not meant to be parsed back.
			return string.Format("({0:N}; {1:N})", this._x, this._y);
		}

		/// <summary>
		/// Due punti sono uguali se hanno le stesse coordinate.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			bool r = false;

			if ((obj != null) && (obj is Point2D))
			{
				Point2D p1 = (Point2D)obj;
				// Exact equality of doubles: points that differ only by rounding error are
				// different.
				r = (this.X == p1.X) && (this.Y == p1.Y);
			}

			return r;
		}

		/// <summary>
		/// Hash delle coordinate.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// Mixes X, then Y, with multiply-and-xor. The product overflows int and wraps under
			// the default unchecked context; a checked build would throw here. Swapped coordinates
			// give different hashes.
			int hash = -2128831035;

			hash = (hash * 16777619) ^ X.GetHashCode();
			hash = (hash * 16777619) ^ Y.GetHashCode();

			return hash;
		}
		#endregion
	}
}
