/*
 * Translates the timing module's enums to and from the short text codes stored in the database;
 * for stoppage reasons and stop results it also gives translated display text. Each mapping is a
 * pair of switch statements over the same private constants, so a code added in one direction has
 * to be added in the other or values will not round-trip. The ...ToDb methods never throw:
 * unmatched enum values fall back to a default code or an empty string. Reading back falls back to
 * None, unknown or Manual for unmatched strings. StoppageReasonTypeEnum and StopResultTypeEnum are
 * instance wrappers whose ToList builds one wrapper per enum member.
 */
using System;
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Timing.ApplicationEnums
{
	#region StoppageReasonTypeEnum:
	/// <summary>
	/// Wraps one StoppageReasonType so it can be shown with its translated text and written with
	/// its database code; the ToString override makes string conversion give the translated text.
	/// </summary>
	public class StoppageReasonTypeEnum
	{
		#region DbCodes:
		/// <summary>
		/// DbStoppageReasonTypeToEnum compares against these exact strings, so changing one stops
		/// rows already stored with the old code from being read back.
		/// </summary>
		private const string DB_NONE = "SRE_NONE";
		private const string DB_SRE_NOTWORKING = "SRE_NOTWORK";
		private const string DB_SRE_NOTOPERATIVE = "SRE_NOTOPER";
		private const string DB_SRE_MANTINEANCE = "SRE_MANT";
		private const string DB_SRE_MANTINEANCE_ELE = "SRE_MANT_ELE";
		private const string DB_SRE_MANTINEANCE_MEC = "SRE_MANT_MEC";
		private const string DB_SRE_BREAK = "SRE_BREAK";
		#endregion
		#region fields:
		private string _dbText;
		private StoppageReasonType _value;
		#endregion

		public StoppageReasonTypeEnum(StoppageReasonType value) {
			_value = value;
			_dbText = StoppageReasonTypeEnumToDb(value);
		}

		#region public properties
		/// <summary>
		/// Setting Value later changes LocalText and DbText as well, since both are computed from
		/// it on every read.
		/// </summary>
		public StoppageReasonType Value {
			get { return _value; }
			set { _value = value; }
		}
		public string LocalText {
			// The translation key is built from the enum member name; for example, Break gives
			// "StoppageReasonType.Break", so renaming an enum member changes the key sent to the
			// translator.
			get { return QuickTranslator.Translate("StoppageReasonType." + _value.ToString()); }
		}
		public string DbText {
			get { return StoppageReasonTypeEnumToDb(this.Value); }
		}
		#endregion

		#region public static methods:
		/// <summary>
		/// Unlisted values, such as an integer cast to the enum with no named member, fall back to
		/// the None code, so this never returns null or empty.
		/// </summary>
		public static string StoppageReasonTypeEnumToDb(StoppageReasonType value) {
			switch (value) {
				case StoppageReasonType.None:
					return DB_NONE;
				case StoppageReasonType.NotWorking:
					return DB_SRE_NOTWORKING;
				case StoppageReasonType.NotOperative:
					return DB_SRE_NOTOPERATIVE;
				case StoppageReasonType.Mantineance:
					return DB_SRE_MANTINEANCE;
				case StoppageReasonType.MantineanceElettric:
					return DB_SRE_MANTINEANCE_ELE;
				case StoppageReasonType.MantineanceMeccanic:
					return DB_SRE_MANTINEANCE_MEC;
				case StoppageReasonType.Break:
					return DB_SRE_BREAK;
				default:
					return DB_NONE;
			}
		}

		/// <summary>
		/// Convert.ToString turns null into an empty string and formats non-string values, so any
		/// object is accepted; every string without an exact, case-sensitive match, including the
		/// empty one, gives None.
		/// </summary>
		public static StoppageReasonType DbStoppageReasonTypeToEnum(Object value) {
			switch (Convert.ToString(value)) {
				case DB_NONE:
					return StoppageReasonType.None;
				case DB_SRE_NOTWORKING:
					return StoppageReasonType.NotWorking;
				case DB_SRE_NOTOPERATIVE:
					return StoppageReasonType.NotOperative;
				case DB_SRE_MANTINEANCE:
					return StoppageReasonType.Mantineance;
				case DB_SRE_MANTINEANCE_ELE:
					return StoppageReasonType.MantineanceElettric;
				case DB_SRE_MANTINEANCE_MEC:
					return StoppageReasonType.MantineanceMeccanic;
				case DB_SRE_BREAK:
					return StoppageReasonType.Break;
				default:
					return StoppageReasonType.None;
			}
		}
		#endregion
		#region overridden methods:
		public override string ToString() {
			return this.LocalText;
		}
		#endregion
		#region static methods:
		/// <summary>
		/// Enum.GetValues returns the members ordered by underlying value, so the list follows that
		/// order and includes None along with every other member.
		/// </summary>
		public static IList<StoppageReasonTypeEnum> ToList() {
			IList<StoppageReasonTypeEnum> ret = new List<StoppageReasonTypeEnum>();
			foreach (StoppageReasonType item in Enum.GetValues(typeof(StoppageReasonType))) {
				ret.Add(new StoppageReasonTypeEnum(item));
			}
			return ret;
		}
		#endregion

	}
	#endregion
	#region MessageTypeEnum:
	/// <summary>
	/// Unlike the stoppage reason type, this mapper has no instance form and no translated text;
	/// unmapped enum values give an empty string.
	/// </summary>
	public static class MessageTypeEnum
	{
		private const string DB_MSG_TYPE_MAIL = "MAIL";
		private const string DB_MSG_TYPE_TELEPHONE = "TEL";
		private const string DB_MSG_TYPE_OBROBEX_MESSAGE = "ELMES";

		public static string MessageTypeEnumToDb(MessageType value) {
			switch (value) {
				case MessageType.mail:
					return DB_MSG_TYPE_MAIL;
				case MessageType.telephone:
					return DB_MSG_TYPE_TELEPHONE;
				case MessageType.obrobexMessage:
					return DB_MSG_TYPE_OBROBEX_MESSAGE;
			}
			return string.Empty;
		}

		/// <summary>
		/// The direct string cast accepts null, which matches no case. It throws for any other
		/// non-string object, such as DBNull.Value, but that exception is caught here, so every
		/// unrecognised input yields unknown.
		/// </summary>
		public static MessageType DbToMessageTypeEnum(Object value) {
			try {
				switch ((string)value) {
					case DB_MSG_TYPE_MAIL:
						return MessageType.mail;
					case DB_MSG_TYPE_TELEPHONE:
						return MessageType.telephone;
					case DB_MSG_TYPE_OBROBEX_MESSAGE:
						return MessageType.obrobexMessage;
				}
				return MessageType.unknown;
			}
			catch (InvalidCastException) {
				return MessageType.unknown;
			}
		}
	}
	#endregion
	#region PresenceStatusEnum
	/// <summary>
	/// Maps presence status to the ABSE and PRES codes that the presence classes put in their Type
	/// field; there is no reverse conversion, and any other status gives an empty string.
	/// </summary>
	public static class PresenceStatusEnum {
		public static string PresenceStatusEnumToDb(PresenceStatus value) {
			switch (value) { 
				case PresenceStatus.Absence:
					return "ABSE";
				case PresenceStatus.Presence:
					return "PRES";
			}
			return string.Empty;
		}
	}
	#endregion
	#region StatusTypeEnum:
	public static class StatusTypeEnum
	{
		private const string DB_MSG_TYPE_NEW = "NEW";
		private const string DB_MSG_TYPE_OK = "OK";
		private const string DB_MSG_TYPE_LOCK = "LOCK";
		private const string DB_MSG_TYPE_ERR = "ERR";
		private const string DB_MSG_TYPE_NACC = "NACC";
		private const string DB_MSG_TYPE_SKIP = "SKIP";
		private const string DB_MSG_TYPE_ONLYLISTEN = "LIST";
		/// <summary>
		/// Unlisted values, unknown included, give an empty string, which DbToStatusTypeEnum maps
		/// back to unknown.
		/// </summary>
		public static string StatusTypeEnumToDb(StatusType value) {
			switch (value) {
				case StatusType.new_:
					return DB_MSG_TYPE_NEW;
				case StatusType.ok:
					return DB_MSG_TYPE_OK;
				case StatusType.lock_:
					return DB_MSG_TYPE_LOCK;
				case StatusType.err:
					return DB_MSG_TYPE_ERR;
				case StatusType.NotAccepted:
					return DB_MSG_TYPE_NACC;
				case StatusType.skipped:
					return DB_MSG_TYPE_SKIP;
				case StatusType.OnlyListen:
					return DB_MSG_TYPE_ONLYLISTEN;
			}
			return string.Empty;
		}

		/// <summary>
		/// With no try block here, a non-string argument such as DBNull.Value makes the cast throw
		/// InvalidCastException to the caller; null and unmatched strings give unknown.
		/// </summary>
		public static StatusType DbToStatusTypeEnum(Object value) {
			switch ((string)value) {
				case DB_MSG_TYPE_NEW:
					return StatusType.new_;
				case DB_MSG_TYPE_OK:
					return StatusType.ok;
				case DB_MSG_TYPE_LOCK:
					return StatusType.lock_;
				case DB_MSG_TYPE_ERR:
					return StatusType.err;
				case DB_MSG_TYPE_NACC:
					return StatusType.NotAccepted;
				case DB_MSG_TYPE_SKIP:
					return StatusType.skipped;
				case DB_MSG_TYPE_ONLYLISTEN:
					return StatusType.OnlyListen;
			}
			return StatusType.unknown;
		}
	}
	#endregion
	#region StoppageOriginEnum:
	public static class StoppageOriginEnum
	{
		private const string DB_STOP_ORIGIN_MAN = "MANUAL";
		private const string DB_STOP_ORIGIN_AUTO = "AUTOMATIC";
		/// <summary>
		/// Manual is both its own code and the fallback for any other value.
		/// </summary>
		public static string StopOriginEnumToDb(StoppageOrigin value) {
			switch (value) {
				case StoppageOrigin.Manual:
					return DB_STOP_ORIGIN_MAN;

				case StoppageOrigin.Automatic:
					return DB_STOP_ORIGIN_AUTO;

				default:
					return DB_STOP_ORIGIN_MAN;
			}
		}

		/// <summary>
		/// Only the exact string AUTOMATIC maps to Automatic; every other string, null included,
		/// reads as Manual, while a non-string argument makes the cast throw.
		/// </summary>
		public static StoppageOrigin DbToStoppageOriginEnum(Object value) {
			switch ((string)value) {
				case DB_STOP_ORIGIN_AUTO:
					return StoppageOrigin.Automatic;

				default:
					return StoppageOrigin.Manual;
			}
		}
	}
	#endregion

	#region StopResultTypeEnum:
	/// <summary>
	/// Follows the same wrapper pattern as StoppageReasonTypeEnum, for stop results; ResultNone is
	/// stored as the not-inserted code RE_NN.
	/// </summary>
	public class StopResultTypeEnum
	{
		#region DbCode:
		private const string DB_RESULT_OK = "RE_OK";
		private const string DB_RESULT_PARTIALLY_OK = "RE_PO";
		private const string DB_RESULT_NOTOK = "RE_NO";
		private const string DB_RESULT_NOTINSERTED = "RE_NN";
		private const string DB_RESULT_WITHMAINT = "RE_MA";
		private const string DB_RESULT_WRONGREASON = "RE_WR";
		#endregion
		#region fields
		private string _dbText;
		#endregion
		public StopResultTypeEnum(StopResultType value) {
			Value = value;
			_dbText = StopResultTypeEnumToDb(value);
		}
		#region public properties:
		public StopResultType Value { get; set;	}
		public string LocalText {
			get { return QuickTranslator.Translate("StopResultType." + Value.ToString()); }
		}
		public string DbText {
			get { return StopResultTypeEnumToDb(Value); }
		}
		#endregion
		#region public static methods:
		/// <summary>
		/// ResultNone and any unlisted value both map to RE_NN, so both read back as ResultNone.
		/// </summary>
		public static string StopResultTypeEnumToDb(StopResultType value) {
			switch (value) {
				case StopResultType.ResultNone:
					return DB_RESULT_NOTINSERTED;
				case StopResultType.ResultOk:
					return DB_RESULT_OK;
				case StopResultType.ResultPartiallyOk:
					return DB_RESULT_PARTIALLY_OK;
				case StopResultType.ResultNotOk:
					return DB_RESULT_NOTOK;
				case StopResultType.ResultWithMaint:
					return DB_RESULT_WITHMAINT;
				case StopResultType.WrongReason:
					return DB_RESULT_WRONGREASON;
				default:
					return DB_RESULT_NOTINSERTED;
			}
		}

		/// <summary>
		/// Convert.ToString lets null or non-string input through as an empty or formatted string,
		/// which falls to the ResultNone default like any unmatched code.
		/// </summary>
		public static StopResultType DbStopResultTypeToEnum(Object value) {
			switch (Convert.ToString(value)) {
				case DB_RESULT_NOTINSERTED:
					return  StopResultType.ResultNone;
				case DB_RESULT_OK:
					return StopResultType.ResultOk;
				case DB_RESULT_PARTIALLY_OK:
					return StopResultType.ResultPartiallyOk;
				case DB_RESULT_NOTOK:
					return StopResultType.ResultNotOk;
				case DB_RESULT_WITHMAINT:
					return StopResultType.ResultWithMaint;
				case DB_RESULT_WRONGREASON:
					return StopResultType.WrongReason;
				default:
					return StopResultType.ResultNone;
			}                            
		} 
		#endregion
		#region overridden methods:
		public override string ToString() {
			return this.LocalText;
		}
		#endregion
		#region static methods:
		/// <summary>
		/// Builds one wrapper per StopResultType member in Enum.GetValues order, ResultNone
		/// included.
		/// </summary>
		public static IList<StopResultTypeEnum> ToList() {
			IList<StopResultTypeEnum> ret = new List<StopResultTypeEnum>();
			foreach (StopResultType item in Enum.GetValues(typeof(StopResultType))) {
				ret.Add(new StopResultTypeEnum(item));
			}
			return ret;
		}
		#endregion

	}
	#endregion
}
