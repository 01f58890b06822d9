/*
 * An ApplicationException subtype that carries a string error code and optional string message
 * parameters alongside the message. It also sets the standard Exception.Source property. Error
 * codes are public string constants on the class. The two constructors differ only in whether
 * MsgParams is filled. ErrCode is fixed once the exception is built, while MsgParams can still be
 * replaced through its setter.
 */
using System;

namespace Evmelia.ObroBex.Entities {
	public class EntityException : ApplicationException {

		private string _errCode;
		private string[] _msgParams;

		//error codes
		public const string cE_SLI_STATUS_NOT_TEMP = "10001";
		public const string cE_SLI_INCOMPATIBLE_BOM_TYPE = "10002";
		public const string cE_SLI_BATCH_ALREADY_EXIST = "10003";
		public const string cE_SLI_PRODUCT_ALREADY_EXIST = "10004";
		public const string cE_INVALID_QUANTITY = "10007";
		public const string cE_INVALID_THICKNESS = "10008";
		public const string cE_WORKCENTER_MISSING = "10009";
		public const string cE_AVAIABLE_WIDTH_MUST_BE_NON_NEGATIVE = "10010";

		//public error codes
		public const string cE_SLI_WIDTH_OVERFLOW = "10005";
		public const string cE_SLI_PO_NOT_SUITABLE = "10006";

		public const string cE_INVALID_FEATURE_VALUE = "10500";

		public const string INVALID_WIDTH = "10501";

		public string[] MsgParams {
			get { return _msgParams; }
			set { _msgParams = value; }
		}

		public string ErrCode {
			get { return _errCode; }
		}

		/// <summary>
		/// constructor 
		/// </summary>
		/// <param name="errcode"></param>
		/// <param name="source"></param>
		/// <param name="message"></param>
		public EntityException( string errcode, string source, string message )
			: base( message ) {

			_errCode = errcode;
			// With this constructor MsgParams stays null, so readers must handle null. It is
			// filled only by the four-argument constructor or by the setter.
			_msgParams = null;
			// This overwrites the runtime's default Source with the caller-supplied value.
			this.Source = source;
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="errcode"></param>
		/// <param name="source"></param>
		/// <param name="message"></param>
		/// <param name="msgParams"></param>
		public EntityException( string errcode, string source, string message, string[] msgParams )
			: base( message ) {

			_errCode = errcode;
			_msgParams = msgParams;
			this.Source = source;
		}
	}
}
