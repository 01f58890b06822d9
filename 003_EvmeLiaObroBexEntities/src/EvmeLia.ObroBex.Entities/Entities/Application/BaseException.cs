/*
 * Abstract base for the application's exceptions. It derives from ApplicationException with the
 * four usual constructors, the serialization one included, and adds a PropagateMessage flag that
 * starts false. Subclasses must implement DoProgate; nothing in this class calls it or reads the
 * flag.
 */
using System;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Application
{
    /// <summary>
    /// Eccezioni di AIS ,sono propagate dal client
    /// </summary>
    public abstract class BaseException : ApplicationException
    {

        public BaseException() { }
        public BaseException( string message ): base(message) { }
        public BaseException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// The flag is not restored from info, so a deserialized instance always has
        /// PropagateMessage false.
        /// </summary>
        public BaseException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)	: base(info, context) { }

        private bool _progateMessage = false;
        public bool PropagateMessage 
        {
            get{return _progateMessage;}
            set { _progateMessage = value; }
        
        }

        /// <summary>
        /// Metodo comune per propagare le eccezioni
        /// </summary>
        protected abstract void DoProgate();
    }
}
