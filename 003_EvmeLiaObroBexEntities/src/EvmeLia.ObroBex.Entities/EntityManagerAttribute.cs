using System;

namespace Evmelia.ObroBex.Entities {

	/// <summary>
	/// Attribute applied to entities, use this attribute to mark a property
	/// bidirectional manager for the entity instance.
	/// </summary>
	public class EntityManagerAttribute : Attribute {

		// UnderLying members

		//name of the manager class
		private string _manager_class;

		/// <summary>
		/// Constructor
		/// </summary>		
		/// <param name="ManagerClass">Name of the manager class</param>
		public EntityManagerAttribute( string ManagerClass ) {
			// The name is stored as given, unchecked; null or empty is accepted. With no
			// AttributeUsage, the default targets and inheritance apply.
			_manager_class=ManagerClass;
	    }

		/// <summary>
		/// Return name of the manager class
		/// </summary>
		public string ManagerClass {
			get { return _manager_class; }
		}

	}
}
