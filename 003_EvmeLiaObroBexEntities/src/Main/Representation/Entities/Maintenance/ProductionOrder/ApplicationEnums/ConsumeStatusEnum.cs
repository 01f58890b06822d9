namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
	/// <summary>
	/// Converts consume status between the enum and seven four-letter stored codes, with Waiting as
	/// the fallback in both directions. "INPR" and "CNSD" are the same texts BenchTubeStatusEnum
	/// uses, so a stored code must go through the converter that belongs to its own column.
	/// </summary>
	public static class ConsumeStatusEnum
	{
		#region "enum"
		private const string DB_CONSUME_STATUS_WAITING = "WAIT";
		private const string DB_CONSUME_STATUS_LOADED = "LOAD";
		private const string DB_CONSUME_STATUS_INPROCESS = "INPR";
		private const string DB_CONSUME_STATUS_CONSUMED = "CNSD";
		private const string DB_CONSUME_STATUS_ENGAGED = "ENGA";
		private const string DB_CONSUME_STATUS_TOBECONSUMED = "TBCN";
		private const string DB_CONSUME_STATUS_SUSPENDED = "SUSP";
		#endregion

		#region "methods"

		/// <summary>
		/// Waiting has no case of its own and reaches the default, as does any unlisted value,
		/// giving "WAIT".
		/// </summary>
		public static string ConsumeStatusEnumToDb(ConsumeStatus value)
		{
			switch (value)
			{
				case ConsumeStatus.Consumed: return DB_CONSUME_STATUS_CONSUMED;
				case ConsumeStatus.InProcess: return DB_CONSUME_STATUS_INPROCESS;
				case ConsumeStatus.Loaded: return DB_CONSUME_STATUS_LOADED;
				case ConsumeStatus.Engaged: return DB_CONSUME_STATUS_ENGAGED;
				case ConsumeStatus.ToBeConsumed: return DB_CONSUME_STATUS_TOBECONSUMED;
                case ConsumeStatus.Suspended: return DB_CONSUME_STATUS_SUSPENDED;
				default: return DB_CONSUME_STATUS_WAITING;
			}

		}

		/// <summary>
		/// The value must be a string or null, otherwise the cast throws; null or an unknown code
		/// such as "DONE" becomes Waiting.
		/// </summary>
		public static ConsumeStatus DbToConsumeStatusEnum(object value)
		{
			string status = (string)value;

			switch (status)
			{
				case DB_CONSUME_STATUS_CONSUMED: return ConsumeStatus.Consumed;
				case DB_CONSUME_STATUS_INPROCESS: return ConsumeStatus.InProcess;
				case DB_CONSUME_STATUS_LOADED: return ConsumeStatus.Loaded;
				case DB_CONSUME_STATUS_ENGAGED: return ConsumeStatus.Engaged;
				case DB_CONSUME_STATUS_TOBECONSUMED: return ConsumeStatus.ToBeConsumed;
                case DB_CONSUME_STATUS_SUSPENDED: return ConsumeStatus.Suspended;
                default: return ConsumeStatus.Waiting;
			}

		}
		#endregion
	}

}
