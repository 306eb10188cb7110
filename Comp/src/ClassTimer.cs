/*
 * Runs one shared Windows Forms timer that ticks every second, counting an operation time upward
 * while running and raising a parameterless event on each tick. Start sets the count to the given
 * seconds and starts ticking, Pause stops ticking but keeps the count, and Stop also resets it to
 * zero.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    public static class ClassTimer
    {
        private static Timer timer;

        private static bool _OperationRun;
        private static TimeSpan _OperationTime;

        public static event DelegateTimerTick EventTimerTick;

        public static bool OperationRun
        {
            get
            {
                return _OperationRun;
            }
        }

        public static TimeSpan OperationTime
        {
            get
            {
                return _OperationTime;
            }
        }

        static ClassTimer()
        {
            timer = new Timer();
            timer.Interval = 1000; // 1 секунда = 1000 мс
            timer.Tick += new EventHandler(Timer_Tick);
        }

        private static void Timer_Tick(object sender, EventArgs e)
        {
            if (_OperationRun)
            {
                // Adds one second per tick, so the count follows ticks rather than the clock; for
                // example, Start(10) followed by three ticks gives 00:00:13.
                _OperationTime = _OperationTime.Add(new TimeSpan(0, 0, 1));
            }

            if (EventTimerTick != null)
            {
                EventTimerTick();
            }
        }
      
        public static void Start(int Seconds)
        {
            _OperationRun = true;

            _OperationTime = new TimeSpan(0, 0, Seconds);

            timer.Start();
        }

        public static void Pause()
        {
            _OperationRun = false;
            timer.Stop();
        }

        public static void Stop()
        {
            _OperationRun = false;
            _OperationTime = TimeSpan.Zero;
            timer.Stop();
        }

        public delegate void DelegateTimerTick();
    }
}
