/*
 * Times a read phase and a write phase separately with stopwatches, and keeps the last finished
 * duration of each in milliseconds along with their sum. Each phase must be started before it is
 * stopped. A stop with no earlier start leaves its value unchanged, and a new start discards the
 * running watch.
 */
using System.Diagnostics;

namespace Evmelia.ObroBex.Entities.Tracking.HML
{
    /// <summary>
    /// Misura il ciclo
    /// </summary>
    public class CiclingMeasure
    {
        private long _read = 0;
        private long _write = 0;

        private Stopwatch _readWatch;
        private Stopwatch _writeWatch;

        public long Read
        {
            get
            {
                return _read;
            }
        }

        public long Write
        {
            get
            {
                return _write;
            }
        }

        public long total
        {
            get
            {
                // Example: a 12 ms read and a 30 ms write give 42.
                return _write + _read;
            }
        }

        public void StartRead()
        {
            _readWatch = Stopwatch.StartNew();
        }

        public void StopRead()
        {
            if (_readWatch != null)
            {
                _readWatch.Stop();
                _read = _readWatch.ElapsedMilliseconds;
            }
        }

        public void StartWrite()
        {
            _writeWatch = Stopwatch.StartNew();
        }

        public void StopWrite()
        {
            if (_writeWatch != null)
            {
                _writeWatch.Stop();
                _write = _writeWatch.ElapsedMilliseconds;
            }
        }

    }
}
