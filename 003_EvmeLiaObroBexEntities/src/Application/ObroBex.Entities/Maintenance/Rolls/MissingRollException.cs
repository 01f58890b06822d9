/*
 * Exception for a roll search that found nothing. It carries the search criteria so that Message
 * can list them, and callers fill the settable properties after using the parameterless
 * constructor.
 */
using System;
using System.Text;
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
	public class MissingRollException : Exception
	{
		#region ..:: Propietà ::..

		public String ToolsetId { get; set; }

		public String Section { get; set; }

		public String Location { get; set; }

		public String VerticalPosition { get; set; }

		public String HorizontalPosition { get; set; }

		public String RollId { get; set; }

		public decimal Thickness { get; set; }

		public RollSearchType SearchType { get; set; }

		/// <summary>
		/// Rebuilt on every read. The search type line always appears, the string fields appear
		/// only when non-empty, and Thickness appears only when it is not zero. A search by RollId
		/// R1 with zero thickness therefore gives exactly two lines: the search type and the
		/// RollId.
		/// </summary>
		public override string Message
		{
			get
			{
				StringBuilder strb = new StringBuilder(256);

				strb.AppendLine("Search type: " + Enum.GetName(typeof(RollSearchType), SearchType));

				if (!String.IsNullOrEmpty(ToolsetId))
					strb.AppendLine("ToolsetId: " + ToolsetId);

				if (!String.IsNullOrEmpty(Section))
					strb.AppendLine("Section: " + Section);

				if (!String.IsNullOrEmpty(Location))
					strb.AppendLine("Location: " + Location);

				if (!String.IsNullOrEmpty(VerticalPosition))
					strb.AppendLine("VerticalPosition: " + VerticalPosition);

				if (!String.IsNullOrEmpty(HorizontalPosition))
					strb.AppendLine("HorizontalPosition: " + HorizontalPosition);

				if (!String.IsNullOrEmpty(RollId))
					strb.AppendLine("RollId: " + RollId);

				if (Thickness != Decimal.Zero)
					strb.AppendLine("Thickness: " + Thickness.ToString());

				return strb.ToString();
			}
		}

		#endregion ..:: Propietà ::..

		#region ..:: Costruttori ::..

		public MissingRollException()
		{
		}

		#endregion ..:: Costruttori ::..
	}
}
