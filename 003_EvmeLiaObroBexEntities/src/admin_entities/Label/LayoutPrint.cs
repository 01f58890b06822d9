/*
 * Entity describing a print layout by name, target entity name, description and a type-name
 * string. It carries the layout both as an XmlDocument and as an in-memory report file stream, and
 * its setters store the references given.
 */
using System.Xml;

namespace Evmelia.ObroBex.Entities.Admin.Label
{
	public class LayoutPrint : BaseEntity
	{
		private string _name;
		private string _entityName;
		private string _description;
		private string _FQNtypeStrategy;
		private XmlDocument _xmlLayout;
		private System.IO.MemoryStream _rptFile;

		public System.Xml.XmlDocument XmlLayout
		{
			get { return _xmlLayout; }
			set { _xmlLayout = value; }
		}

		public System.IO.MemoryStream RptFile
		{
			get { return _rptFile; }
			set { _rptFile = value; }
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public string EntityName
		{
			get { return _entityName; }
			set { _entityName = value; }
		}

		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		public string FQNtypeStrategy
		{
			get { return _FQNtypeStrategy; }
			set { _FQNtypeStrategy = value; }
		}

		/// <summary>
		/// True only when Name is null or empty; the other fields are not considered.
		/// </summary>
		public bool IsEmpty()
		{
			return (string.IsNullOrEmpty(this._name));
		}
	}
}
