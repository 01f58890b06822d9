using System;

namespace Evmelia.ObroBex.Entities {
	/// <summary>
	/// Database schemas that hold the entities' tables.
	/// </summary>
	public enum Schema {
		MAINTENANCE
	}

	/// <summary>
	/// Attribute applied to an entity class or property: the schema and the name
	/// of the database element (table or column) it is mapped to.
	/// </summary>
	[AttributeUsageAttribute( AttributeTargets.Class | AttributeTargets.Property, Inherited = false )]
	public class ElementAttribute : Attribute {

		private Schema _schema;
		private string _name;

		public ElementAttribute( Schema schema, string name ) {
			_schema = schema;
			_name = name;
		}

		public Schema Schema {
			get { return _schema; }
		}

		public string Name {
			get { return _name; }
		}
	}
}
