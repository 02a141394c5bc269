using System;
using System.Timers;

namespace talribex.T_tools {
    /// <summary>
    /// Generates events at a designated time interval.
    /// </summary>
    public class ClockTimer : IDisposable {
        /// <summary>
        /// Occurs each time the time interval elapses.
        /// </summary>
        public event EventHandler Elapsed;

        /// <summary>
        /// Interval (in milliseconds) at which to raise the
        /// <see cref="ClockTimer.Elapsed"/> event.
        /// </summary>
        private readonly double m_interval;

        /// <summary>
        /// Underlying timer.
        /// </summary>
        private readonly Timer m_timer;

        /// <summary>
        /// Time at which the timer was started.
        /// </summary>
        private DateTime m_startTime;

        /// <summary>
        /// Whether events should keep being generated.
        /// </summary>
        private volatile bool m_enabled;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClockTimer"/> class.
        /// </summary>
        /// <param name="timeout">Interval on which to raise events.</param>
        public ClockTimer(TimeSpan timeout) {
            // Setup the timer
            m_interval = timeout.TotalMilliseconds;
            m_timer = new Timer();
            // AutoReset is off, so every tick schedules the next one itself in RestartTimer.
            m_timer.AutoReset = false;
            m_timer.Enabled = false;
            m_timer.Elapsed += OnElapsed;
        }

        /// <summary>
        /// Releases all resources held by this <see cref="ClockTimer"/>.
        /// </summary>
        public void Dispose() {
            m_timer?.Dispose();
        }

        /// <summary>
        /// Set appropriate interval and start timer again.
        /// </summary>
        private void RestartTimer() {
            m_timer.Stop();
            TimeSpan elapsed = DateTime.Now - m_startTime;
            double ms = elapsed.TotalMilliseconds;
            // Waits only until the next multiple of the interval counted from m_startTime, so
            // ticks stay aligned and time spent in handlers does not add up. E.g. interval 1000
            // and 2350 ms elapsed gives 650. If handlers overrun whole intervals, those ticks are
            // skipped, not replayed.
            double next = m_interval - ms % m_interval;
            m_timer.Interval = next;
            m_timer.Start();
        }

        /// <summary>
        /// Handles the timer.Elapsed event.
        /// </summary>
        /// <param name="sender">The timer that raised the event.</param>
        /// <param name="args">Parameters for the event.</param>
        private void OnElapsed(object sender, ElapsedEventArgs args) {
            // Notify listeners
            Elapsed?.Invoke(this, EventArgs.Empty);

            // Runs after the listeners return, so their run time is already part of the elapsed
            // time measured.
            if (m_enabled) {
                RestartTimer();
            }
        }

        /// <summary>
        /// Starts generating events.
        /// </summary>
        public void Start() {
            m_timer.Stop();
            // Ticks are aligned to this moment: the first comes one interval after Start.
            m_startTime = DateTime.Now;
            m_enabled = true;
            m_timer.Interval = m_interval;
            m_timer.Start();
        }

        /// <summary>
        /// Starts generating events at a specified time.
        /// </summary>
        /// <param name="value">Time at which to start the event timer.</param>
        public void StartAt(DateTime value) {
            m_timer.Stop();
            // The first tick comes at value; later ticks are aligned to it.
            this.m_startTime = value;
            m_enabled = true;
            m_timer.Interval = (value - DateTime.Now).TotalMilliseconds;
            m_timer.Start();
        }

        /// <summary>
        /// Stops generating events.
        /// </summary>
        public void Stop() {
            m_enabled = false;
            m_timer.Stop();
        }
    }
}
