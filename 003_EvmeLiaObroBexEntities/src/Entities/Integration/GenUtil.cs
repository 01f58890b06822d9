/*
 * Conversion helpers for integration data. They move numbers between text with a dot decimal
 * separator and the current culture, turn database nulls into empty strings, and print byte arrays
 * as hex. IntegrationException carries an optional numeric error code, which FullMessage puts in
 * front of the text.
 */
using System;
using System.Globalization;

namespace Evmelia.ObroBex.Entities.Integration {
    public  static class GenUtil {

        public static string _T( object val ) {
            string retval = string.Empty;

            if( val == null ) {
                retval = string.Empty;
            } else if( val is System.DBNull ) {
                retval = string.Empty;
            } else if( val is Decimal || val is Double || val is Single ) {
                // Floating-point types are formatted in the current culture and any comma becomes
                // a dot, e.g. 3.5 under a comma culture prints as "3,5" and is returned as "3.5".
                retval = val.ToString().Replace( ",", "." );
            } else {
                retval = val.ToString();
            }
            return retval;
        }

        public static double? _D( string text ) {
            double? retval = null;

            string sepDec = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if( string.IsNullOrEmpty( text ) ) {
                retval = null;
            } else {                
                text = text.Replace( ".", sepDec );
                retval = Convert.ToDouble( text );
            }
            return retval;
        }

        public static string _T( byte[] id ) {
            // BitConverter gives "1A-2B" for {0x1A, 0x2B}, and removing the dashes yields "1A2B".
            string retval = System.BitConverter.ToString( id );
            return retval.Replace( "-", "" );
            

        }
    }

    
    public class IntegrationException : System.ApplicationException {
        /// <summary>
        /// 0 means there is no code; FullMessage adds a prefix only when the code is non-zero.
        /// </summary>
        int _errCode = 0;

        public IntegrationException() : base() {
        }

        public IntegrationException( string errMessage )
            : base( errMessage ) {
        }

        public IntegrationException( int errCode, string errMessage )
            : this( errMessage ) {
            _errCode = errCode;
        }

        public IntegrationException( int errCode, string errMessage, Exception innerException )
            : base( errMessage, innerException ) {
            _errCode = errCode;
        }

        public string FullMessage {
            get {
                string retVal = string.Empty;
                // Code 42 with message "failed" gives "[42] - failed"; when Message is empty, the
                // inner exception's message is used instead.
                if( _errCode != 0 ) {
                    retVal += "[" + _errCode.ToString() + "] - ";
                }
                if( string.IsNullOrEmpty( Message ) && InnerException != null ) {
                    retVal += InnerException.Message;
                } else {
                    retVal += Message;
                }
                return retVal;
            }
        }
    }
}
