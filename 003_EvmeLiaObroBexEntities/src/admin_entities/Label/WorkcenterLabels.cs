/*
 * Extends LayoutPrint with a workcenter name, an IssueCode and a Default flag, pairing a layout
 * with a workcenter name.
 */
using Evmelia.ObroBex.Entities.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Admin.Label
{
	public class WorkcenterLabels : LayoutPrint
	{
		private string _wrkName;
		private IssueCode _issue;
		private bool _default;

		public string WrkName
		{
			get { return _wrkName; }
			set { _wrkName = value; }
		}

		public IssueCode Issue
		{
			get { return _issue; }
			set { _issue = value; }
		}

		public bool Default
		{
			get { return _default; }
			set { _default = value; }
		}
	}
}
