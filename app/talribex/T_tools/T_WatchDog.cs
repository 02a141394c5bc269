/*
 * Raises WatchDogEvent on the timer's thread-pool thread whenever the interval elapses while the
 * watchdog is active. Callers that keep calling Refresh before the timeout stop it from firing.
 * The timer repeats, so a watchdog left unrefreshed fires again each interval until Stop or
 * Dispose.
 */
using System;
using System.Timers;

namespace talribex.T_tools
{
    public class T_WatchDog : IDisposable
    {
        public event EventHandler? WatchDogEvent;

        private bool disposedValue;
        private System.Timers.Timer timer;
        private bool isActive;

        public T_WatchDog(double timeout)
        {
            timer = new()
            {
                Interval = timeout,
            };
            timer.Elapsed += timer_Elapsed;
            IsActive = false;
        }

        public bool IsActive { get => isActive; private set => isActive = value; }

        public void Dispose()
        {
            Dispose(disposing: true);
        }

        private void timer_Elapsed(object? sender, ElapsedEventArgs e)
        {
            if (WatchDogEvent != null)
            {
                // IsActive is checked again because an Elapsed callback can still arrive just
                // after Stop.
                if (IsActive)
                    WatchDogEvent(this, null);
            }
        }

        /// <summary>
        /// Only managed cleanup runs here, and a second call does nothing because disposedValue is
        /// already set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    IsActive = false;
                    if (timer != null)
                    {
                        timer.Dispose();
                        timer = null;
                    }
                }

                disposedValue = true;
            }
        }

        public void ChangeTimeout(double timeout)
        {
            // Always stops the timer and, when active, restarts it, so even an unchanged timeout
            // resets the countdown.
            timer.Stop();
            timer.Interval = timeout;
            if (IsActive)
            {
                timer.Start();
            }
        }



        /// <summary>
        /// Refresh the timer. If the watchdog is not active nothing happens
        /// </summary>        
        public void Refresh()
        {
            if (IsActive)
            {
                timer.Stop();
                timer.Start();
            }
        }

        public void Start()
        {
            if (!IsActive)
            {
                IsActive = true;
                timer.Start();
            }
        }

        public void Stop()
        {
            if (IsActive)
            {
                IsActive = false;
                timer.Stop();
            }
        }
    }

}
