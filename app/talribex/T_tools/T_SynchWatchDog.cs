/*
 * Raises WatchDogEvent when the interval passes while the watchdog is active and Refresh has not
 * been called. When the constructing thread had a SynchronizationContext, the event is marshalled
 * to it. The timer repeats by default, so an active watchdog that is never refreshed fires once
 * per interval. Start, Stop and Refresh act only when the active state allows it, and Dispose
 * deactivates the watchdog and releases the timer.
 */
using System;
using System.Threading;
using System.Timers;

namespace talribex.T_tools
{
    public class T_SynchWatchDog : IDisposable
    {
        public event EventHandler? WatchDogEvent;
        private readonly SynchronizationContext syncContext;

        private bool disposedValue;
        private System.Timers.Timer timer;

        public T_SynchWatchDog(double timeout)
        {
            // Captured once at construction. On a thread with no context this is null, and events
            // are then raised directly.
            syncContext = SynchronizationContext.Current;
            timer = new()
            {
                Interval = timeout,
            };
            timer.Elapsed += timer_Elapsed;
            IsActive = false;
        }


        public bool IsActive { get; private set; }

        public void Dispose()
        {
            Dispose(disposing: true);
        }

        private void timer_Elapsed(object? sender, ElapsedEventArgs e)
        {
            if (WatchDogEvent != null)
            {
                if (IsActive)
                {
                    if (syncContext != null)
                    {
                        // Send blocks the timer's thread until the handler has finished on the
                        // captured context; the event args are null.
                        syncContext.Send(state => { WatchDogEvent(this, null); }, null);
                        return;
                    }

                    // With no captured context, the handler runs directly on the timer's
                    // thread-pool thread.
                    WatchDogEvent(this, null);
                }
            }
        }

        private void Dispose(bool disposing)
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
            // An equal interval returns early, so the running countdown is not restarted.
            if(timer.Interval == timeout)
            {
                return;
            }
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
                // Stop followed by Start restarts the countdown from the full interval, which
                // postpones the next firing.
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
