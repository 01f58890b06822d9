using System;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities.Application;

namespace Evmelia.ObroBex.Entities {
	/// <summary>
	/// Defines the base class for all entities that require the lazy loading
	/// model.
	/// </summary>
	[DataContractAttribute( Namespace = "http://schemas.evmelia.example/BaseEntityLazyLoadable/" )]
	public abstract class BaseEntityLazyLoadable : BaseEntity, ILazyLoadable {

		/// <summary>
		/// Freeze and resync the entity instance.
		/// </summary>
		public virtual void Resync() {
		}

		/// <summary>
		/// Freeze the entity instance.
		/// </summary>
		public virtual void Freeze() {

		}

		/// <summary>
		/// Freezing as expected by the <see cref="ILazyLoadable"/> interface.
		/// </summary>
		public virtual bool Freezing {
			get {
				// Always reads false and the setter discards the value, so Freezing never reads
				// back true unless overridden.
				return false;
			}
			set {
				// Nothing
			}
		}

		/// <summary>
		/// Convert a ILazyLoadable instance to a BaseEntity instance
		/// (ToBaseEntity)
		/// </summary>
		/// <returns></returns>
		public virtual BaseEntity ToBaseEntity() {
			// Returns null by default; callers must handle a null result.
			return null;
		}
	}
}
