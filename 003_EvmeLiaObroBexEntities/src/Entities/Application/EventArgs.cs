using System;

namespace Evmelia.ObroBex.Entities.Application
{
	/// <summary>
	/// EventArgs di uso comune per molti oggetti
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class EventArgs<T> : EventArgs
	{
		/// <summary>
		/// Read-only: the value is fixed when the arguments are created.
		/// </summary>
		private readonly T _value;

		public EventArgs( T value )
		{
			_value = value;
		}

		public T Value
		{
			get { return _value; }
		}

	}
}
