/*
 * Tallies the results of a named sync run and records its start time when the object is built.
 * Each AddElement call adds one to the total and to at most one of the ok, error or skipped
 * counters. Message, Code and Duration are worked out on every read from those counters and the
 * clock. Because the counters and start time have public setters, the derived values reflect any
 * overwrite.
 */
using System;
using Evmelia.ObroBex.Entities.Sync;
using ApplicationEnums = Evmelia.ObroBex.Entities.Sync.ApplicationEnums;

namespace Evmelia.ObroBex.Engine.Sync.Common {
	public class SyncEngineOutcome {
		private string _name;
		private DateTime _iniDateTime;
		private int _totCount;
		private int _errCount;
		private int _skpCount;
		private int _okCount;

		public SyncEngineOutcome( string name ) {
			_name = name;
			_iniDateTime = DateTime.Now;
		}

		/// <summary>
		/// A state other than OK, ERROR or SKIPPED still raises the total but no other counter, so
		/// TotCount can exceed the sum of the three.
		/// </summary>
		public void AddElement( ApplicationEnums.SyncTransportState sts ) {
			_totCount++;
			switch( sts ) { 
				case ApplicationEnums.SyncTransportState.OK: 
					_okCount++;
					break;
				case ApplicationEnums.SyncTransportState.ERROR:
					_errCount++;
					break;
				case ApplicationEnums.SyncTransportState.SKIPPED:
					_skpCount++;
					break;
			}
		}

		public string Message {
			get {
				string message = string.Empty;
				// Any error or skip makes the overall result KO; for example, tot 5, ok 4, skp 1
				// reports KO.
				message += "Overall outcome: " + ( ( _errCount == 0 && _skpCount == 0 ) ? "OK" : "KO" );
				message += " - tot. = " + _totCount.ToString() + ", ok = " + _okCount.ToString() + ", err = " + _errCount.ToString() + ", skp = " + _skpCount.ToString() + ")";
				return message;
			}
		}

		public int Code {
			get { 
				int code = 0;
				// Skips outrank errors: 2 errors plus 1 skip gives -2. With neither, the code is
				// 0.
				if( _skpCount > 0 ) {
					code = -2;
				}
				else if ( _errCount > 0 ) {
					code = -1;
				} 
				return code;
			}
		}

		public int Duration {
			get { 
				TimeSpan duration = DateTime.Now.Subtract( _iniDateTime );
				// The elapsed time is measured from the stored start time to the current time on
				// each read, and the int cast truncates it: 90.9 s becomes 90.
				return (int)duration.TotalSeconds;
			} 
		}

		public int TotCount {
			get { return _totCount; }
			set { _totCount = value; }
		}

		public int ErrCount {
			get { return _errCount; }
			set { _errCount = value; }
		}

		public int OkCount {
			get { return _okCount; }
			set { _okCount = value; }
		}

		public int SkpCount {
			get { return _skpCount; }
			set { _skpCount = value; }
		}

		public DateTime IniDateTime {
			get { return _iniDateTime; }
			set { _iniDateTime = value; }
		}

		public string Name {
			get { return _name; }
		}
	}
}
