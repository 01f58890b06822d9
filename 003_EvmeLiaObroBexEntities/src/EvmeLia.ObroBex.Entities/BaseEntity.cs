using System;

using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evmelia.ObroBex.Entities {
	/// <summary>
	/// Define the base class for all Obrobex entities
	/// </summary>
	[SerializableAttribute]
	[DataContractAttribute( Namespace = "http://schemas.evmelia.example/BaseEntity/" )]
	public abstract class BaseEntity {
		/// <summary>
		/// New instances start Unchanged because the constructor leaves this field alone. A caller
		/// must set Added explicitly for a new record.
		/// </summary>
		private EntityStateType _entityStatus = EntityStateType.Unchanged;

		/// <summary>
		/// Returns the state of the entity instance.
		/// In Unchanged state this object has not updated since its 
		/// creation or last time it has been saved.
		/// </summary>
		public EntityStateType EntityStatus {
			get { return _entityStatus; }
			// The public setter bypasses SetStatus, so direct assignment allows any move,
			// including Deleted back to Unchanged.
			set { _entityStatus = value; }
		}

		/// <summary>
		/// This is static, so one filter is shared by every entity type and every EntityCollection.
		/// EntityCollection.Add consults it before each insert.
		/// </summary>
		[XmlIgnore]
		public static FilterProc DefaultStaticFilter;

		/// <summary>
		/// XmlIgnore keeps the formatter out of XmlSerializer output. EntityCollection.Formatter
		/// assigns it to each item.
		/// </summary>
		[XmlIgnore]
		public FormatProc Formatter;

		/// <summary>
		/// Returns true if all fields in the object pass a Validate test
		/// </summary>
		public bool IsValid {
			get {
				// Any exception from Validate, including the ApplicationException its summary
				// mentions, becomes false here. A throwing override and one returning false look
				// the same to callers.
				try {
					return this.Validate();
				}
				catch( Exception ) {
					return false;
				}
			}
		}

		/// <summary>
		/// Initialize the base entity instance.
		/// The status is set to unchanged.
		/// </summary>
		public BaseEntity() {
		}

		/// <summary>
		/// Transition the status of this instance
		/// depending on the actual state and on the state in input
		/// </summary>
		/// <param name="newState"></param>
		protected void SetStatus( EntityStateType newState ) {
			// Added to changed must remain added
			if( this.EntityStatus == EntityStateType.Added && newState == EntityStateType.Changed )
				this.EntityStatus = EntityStateType.Added;
			else if( this.EntityStatus == EntityStateType.Added && newState == EntityStateType.Unchanged )
				this.EntityStatus = EntityStateType.Added;
			// Unchanged to Deleted
			else if( this.EntityStatus == EntityStateType.Unchanged && newState == EntityStateType.Deleted )
				this.EntityStatus = EntityStateType.Deleted;
			// Unchanged to Changed
			else if( this.EntityStatus == EntityStateType.Unchanged && newState == EntityStateType.Changed )
				this.EntityStatus = EntityStateType.Changed;
			// Changed to Deleted
			else if( this.EntityStatus == EntityStateType.Changed && newState == EntityStateType.Deleted ) {
				this.EntityStatus = EntityStateType.Deleted;
			}
			else if( this.EntityStatus == EntityStateType.Deleted && newState == EntityStateType.Added ) {
				// Deleted holds against Added, Changed and Unchanged requests. It can still move
				// to ChangeStatus through the final else.
				this.EntityStatus = EntityStateType.Deleted;
			}
			else if( this.EntityStatus == EntityStateType.Deleted && newState == EntityStateType.Changed ) {
				this.EntityStatus = EntityStateType.Deleted;
			}
			else if( this.EntityStatus == EntityStateType.Deleted && newState == EntityStateType.Unchanged ) {
				// Every pair not listed above reaches the final else and takes newState directly,
				// e.g. Changed to Unchanged, Added to Deleted, or any state to ChangeStatus.
				this.EntityStatus = EntityStateType.Deleted;
			}
			else
				this.EntityStatus = newState;
		}

		/// <summary>
		/// Return true if instance and match are equivalent entities.
		/// Overrides of Compare are expected to check for all key fields.
		/// </summary>
		/// <param name="match">Instance to compare to</param>
		/// <returns></returns>
		public virtual bool Compare( BaseEntity match ) {
			// By default nothing matches, so EntityCollection.Find returns null for types that do
			// not override this.
			return false;
		}

		/// <summary>
		/// Return:
		/// 1 if instance (this) is greater than match
		/// 0 if instance (this) is equals to match
		/// -1 if instance (this) is less than match
		/// -2 if instance classType is not comparable to match classType
		/// </summary>
		/// <param name="match">Instance to compare to</param>
		/// <returns></returns>
		public virtual int Greater( BaseEntity match ) {
			// With this default, EntityCollection.Sort inserts every item at the front. The result
			// is the input in reverse order.
			return 0;
		}


		/// <summary>
		/// Clones the object (copies everything insted of keys and FK)
		/// </summary>
		/// <returns></returns>
		public virtual BaseEntity CreateClone() {
			// The EntityCollection copy constructor adds whatever this returns, so types without
			// an override are copied as null entries.
			return null;
		}
		/// <summary>
		/// Validates the entity (checks in instance variables)
		/// If validation is not satisfied throws an ApplicationException
		/// </summary>
		public virtual bool Validate() {
			// IsValid is true unless a derived type overrides this.
			return true;
		}

		/// <summary>
		/// EntityState state values.
		/// 
		/// Unchanged - changes this state to Changed or Deleted
		/// Added - changes this state to Changed or Deleted
		/// Changed - changes this state to Deleted
		/// Deleted - doesn't change this state
		/// ChangedStatus - changes only object's Status
		/// </summary>
		public enum EntityStateType {
			/// <summary>
			/// Underlying values follow declaration order (Unchanged = 0 ... ChangeStatus = 4).
			/// Reordering changes any stored or serialized integer.
			/// </summary>
			Unchanged,
			Added,
			Changed,
			Deleted,
			ChangeStatus
		}
	}
}
