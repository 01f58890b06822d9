/*
 * Wraps a System.Threading.Timer that ticks every fixIntervalMin minutes (one by default),
 * starting one second after construction. On each tick it either calls the supplied callback with
 * the stored parameter, or, in the calendar modes, first arms and then checks whether today's
 * start time has passed. The armed flag and the date of the last firing are shared between ticks
 * and keep a daily callback to at most once per calendar day. Dispose stops and releases the
 * timer.
 */
using System;
using System.Threading;

namespace Evmelia.ObroBex.Entities.Service {
    public class ServiceTimer : IDisposable {

        const int DEFAULT_FIX_INTERVAL_MIN = 1;

        public enum ServiceTimerModes {
            FIX_INTERVAL_MIN = 0,
            DAILY = 1,
            MONTHLY = 2,
            YEARLY = 3
        }

        ServiceTimerModes _mode = ServiceTimerModes.FIX_INTERVAL_MIN;
        TimerCallback     _callback;
        object            _param;
        bool              _armed = false;
        Timer             _timer;
        int?              _fixIntervalMin = DEFAULT_FIX_INTERVAL_MIN;
        DateTime?         _startDateTime;
        DateTime?         _lastFiredDate;

        public ServiceTimerModes Mode {
            get { return _mode; }
        }

        public DateTime? StartDateTime {
            get { return _startDateTime; }
        }

        public int? FixIntervalMin {
            get { return _fixIntervalMin; }
        }

        public ServiceTimer(ServiceTimerModes mode, TimerCallback callback, object param, DateTime? startDateTime, int? fixIntervalMin) {
            _mode = mode;
            if (mode == ServiceTimerModes.FIX_INTERVAL_MIN) _fixIntervalMin = fixIntervalMin;
            // The period is 60000 ms times the interval in every mode, so 5 gives 300000 ms. In
            // the calendar modes the period only sets how often the time-of-day check runs.
            _timer = new Timer(Tick, null, 1000, 60000 * (fixIntervalMin ?? DEFAULT_FIX_INTERVAL_MIN));
            _callback = callback;
            _param = param;
            _startDateTime = startDateTime;
        }

        public void Dispose() {
            // Setting the due time to infinite halts further ticks before the timer is released.
            _timer.Change(Timeout.Infinite, 1000);
            _timer.Dispose();
        }

        // per modalità DAILY, MONTHLY, YEARLY verifica se si verifica l'evento
        private bool IsFired() {
            bool fired = false;

            if (_mode == ServiceTimerModes.DAILY) {
                DateTime now = DateTime.Now;
                // Compares minutes since midnight and ignores the date and seconds: a start of
                // 06:30 gives 390, so any tick from 06:30 until midnight passes. A start time is
                // required, since .Value on null throws.
                if (now.Hour * 60 + now.Minute >= _startDateTime.Value.Hour * 60 + _startDateTime.Value.Minute) {
                    fired = true;
                }
            }

            return fired;
        }

        private void Tick(object data) {
            if (Mode == ServiceTimerModes.FIX_INTERVAL_MIN) {

                // Invoke the delegate method:    
                _callback(_param);

            } else {   // per modalità DAILY, MONTHLY, YEARLY

                // prima passata: ARM
                if (!_armed) {
                    _armed = true;
                    return;
                }

                // A null _lastFiredDate counts as different from today, so the first qualifying
                // tick fires. Clearing _armed afterwards makes the next tick only re-arm.
                if (IsFired() && _lastFiredDate != DateTime.Today) {

                    _callback(_param);
                    _lastFiredDate = DateTime.Today;
                    _armed = false;
                }

            }

        }

    }


}
