/*
 * Declares BatchCoupling as a data-contract enum; all six members are marked EnumMember, so each
 * serializes by its name.
 */
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
	[DataContract(Namespace = "http://schemas.evmelia.example/BatchCoupling/")]
	public enum BatchCoupling : int
	{
		[EnumMember]
		r1_1,
		[EnumMember]
		r1_2,
		[EnumMember]
		r2_1,
		[EnumMember]
		r1_3,
		[EnumMember]
		r3_1,
		[EnumMember]
		rWeight
	}
}
