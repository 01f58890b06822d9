/*
 * Entity pairing a LabelColour with a thickness band given by MinThickness and MaxThickness, plus
 * an Area string and a Guid Id. Area starts as an empty string rather than null; the other fields
 * start at their type defaults.
 */
using System;
using Evmelia.ObroBex.Entities.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Admin.Label
{
	public class LabelColourRange : BaseEntity
	{
		private string _area = String.Empty;
		private System.Guid _id;
		private float _minThickness;
		private float _maxThickness;
		private LabelColour _labelColour;

		public LabelColour LabelColour
		{
			get { return _labelColour; }
			set { _labelColour = value; }
		}

		public string Area
		{
			get { return _area; }
			set { _area = value; }
		}

		public float MaxThickness
		{
			get { return _maxThickness; }
			set { _maxThickness = value; }
		}

		public float MinThickness
		{
			get { return _minThickness; }
			set { _minThickness = value; }
		}

		public System.Guid Id
		{
			get { return _id; }
			set { _id = value; }
		}
	}
}
