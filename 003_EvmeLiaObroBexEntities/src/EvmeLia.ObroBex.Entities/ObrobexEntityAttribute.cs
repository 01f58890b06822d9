using System;

namespace Evmelia.ObroBex.Entities {
	/// <summary>
	/// Attribute applied to entity class
	/// </summary>
	/// <remarks>
	/// The attribute contains:
	/// 1) Documentable bool flag
	/// 2) Manager terse class name
	/// </remarks>
	[AttributeUsageAttribute( AttributeTargets.Class, Inherited = false )]
	public class ObrobexEntityAttribute : Attribute {

		private bool _documentable;
		private string _manager_class;

		/// <summary>
		/// Inherited = false means derived entity classes do not report this attribute; each must
		/// declare its own. The setters let a fetched instance be altered.
		/// </summary>
		public ObrobexEntityAttribute( bool Documentable, string ManagerClass ) {
			_documentable = Documentable;
			_manager_class = ManagerClass;
		}

		public bool Documentable {
			get { return _documentable; }
			set { _documentable = value; }
		}

		public string ManagerClass {
			get { return _manager_class; }
			set { _manager_class = value; }
		}
	}
}
