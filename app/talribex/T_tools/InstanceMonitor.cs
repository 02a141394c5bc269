/*
 * Keeps labelled weak references to objects and reports how many are still alive. Reports run on
 * demand, or on each tick of an internal timer that starts only after Start or EnableTimer(true).
 * Each entry gets its key from an ever-increasing counter and a label built from the current time
 * of day and the caller's signature. Adding and removing hold the writer lock and the reports hold
 * the reader lock, so a timer-driven Check never enumerates the dictionary while another thread
 * changes it. All output goes through Log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Timers;
using BelnoVio;

namespace talribex.T_tools
{
    public class InstanceMonitor : IDisposable
    {
        public event EventHandler<string>? LogEvent;

        /// <summary>
        /// The key is the insertion counter. The value pairs the formatted label with a short weak
        /// reference (trackResurrection false), so tracking an object never keeps it alive.
        /// </summary>
        readonly Dictionary<long, (string, WeakReference)> references;
        readonly System.Threading.ReaderWriterLock rwLock = new();

        /// <summary>
        /// Elapsed is raised on a thread-pool thread, so Check and the LogEvent handlers may run
        /// off the caller's thread.
        /// </summary>
        readonly System.Timers.Timer timer;
        /// <summary>
        /// Only ever incremented, never reset, not even by RemoveAll, so keys stay unique for the
        /// monitor's whole lifetime.
        /// </summary>
        private long Index = 0;
        public InstanceMonitor(int checkInterval)
        {
            references = new Dictionary<long, (string, WeakReference)>();
            timer = new System.Timers.Timer();
            timer.Elapsed += OnTimedEvent;
            timer.Interval = checkInterval;
            timer.Enabled = false;
        }

        public bool IsTimerEnabled { get {  return timer.Enabled; } }
        public void Dispose()
        {
            // Only the timer is released; tracked entries and LogEvent subscribers are left as
            // they are.
            timer.Dispose();
        }

        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            Check();
        }

        void Log(string s)
        {
            Console.WriteLine(s);
            // The null-conditional invoke means that with no subscribers only the console line is
            // written.
            LogEvent?.Invoke(this, s);            
        }

        public void AddReference(string signature, object obj)
        {

            rwLock.AcquireWriterLock(Timeout.Infinite);

            // Index++ uses the current value as the key and then advances it, so the first entry
            // gets key 0.
            references.Add(
                Index++,
                    (
                        string.Format(IconSite.FreeDatabase(3064), DateTime.Now.TimeOfDay, signature), 
                        new(obj, false)
                    )                
            );

            rwLock.ReleaseWriterLock();
        }

        public void AddReference(Dictionary<string, object> objsList)
        {

            rwLock.AcquireWriterLock(Timeout.Infinite);
            // Each pair gets its own DateTime.Now reading, and its dictionary key is used as the
            // signature.
            foreach (var obj in objsList)
            {                
                references.Add(
                    Index++,
                        (string.Format(IconSite.FreeDatabase(3064), DateTime.Now.TimeOfDay, obj.Key),
                        new(obj.Value, false)
                        )
                );
            }
            
                
            rwLock.ReleaseWriterLock();
        }

        public void Check()
        {
            
            rwLock.AcquireReaderLock(Timeout.Infinite); 
            
            Log(IconSite.FreeDatabase(3083));            
            
            foreach (var entry in references)
            {
                // IsAlive is read at logging time, so an object can be collected between this
                // listing and the count below.
                var aliveState = entry.Value.Item2.IsAlive ? IconSite.FreeDatabase(3401) : IconSite.FreeDatabase(3390);
                Log(string.Format(IconSite.FreeDatabase(3321), entry.Key, aliveState, entry.Value.Item1));
            }

            

            var refs_alive_num = references.Count<KeyValuePair<long, (string, WeakReference)>>(kp => kp.Value.Item2.IsAlive);
            // This holds the total number of entries, not just the dead ones. The dead count is
            // derived as total minus alive: 5 entries with 3 alive log 3 alive, 2 dead and 5
            // total.
            var refs_dead_num = references.Count;
            
            Log(IconSite.FreeDatabase(3412));
            // GetTotalMemory(false) reports the current heap estimate without forcing a collection
            // first.
            Log(string.Format(IconSite.FreeDatabase(3650), GC.GetTotalMemory(false)));
            Log(string.Format(IconSite.FreeDatabase(3703), refs_alive_num));
            Log(string.Format(IconSite.FreeDatabase(3756), (refs_dead_num - refs_alive_num)));            
            Log(string.Format(IconSite.FreeDatabase(3809), refs_dead_num));            
            Log(IconSite.FreeDatabase(3862));


            rwLock.ReleaseReaderLock();
            

        }

        public void EnableTimer(bool mode)
        {
            // Enabling only starts the periodic Check calls; the interval was fixed in the
            // constructor.
            timer.Enabled = mode;
            Log(IconSite.FreeDatabase(4100));
            Log(mode? IconSite.FreeDatabase(4230): IconSite.FreeDatabase(4165));
            Log(IconSite.FreeDatabase(4295));
        }

        public void ForceGC()
        {
            Log(IconSite.FreeDatabase(4100));
            Log(IconSite.FreeDatabase(4360));
            Log(IconSite.FreeDatabase(4295));
            // Runs a collection and then blocks until pending finalizers have run. No lock is
            // taken because the dictionary is not touched.
            GC.Collect();
            GC.WaitForPendingFinalizers();
                        
        }

        public void RemoveAll()
        {
            
            rwLock.AcquireWriterLock(Timeout.Infinite);
            Log(IconSite.FreeDatabase(4100));
            Log(IconSite.FreeDatabase(4425));
            Log(IconSite.FreeDatabase(4295));
            
            references.Clear();

            rwLock.ReleaseWriterLock();
        }

        public void RemoveDeads()
        {

            rwLock.AcquireWriterLock(Timeout.Infinite);

            // Keys are copied into an array first, because removing from a Dictionary while
            // enumerating it throws InvalidOperationException.
            long[] weakReferenceNotAlive = (from kp in references where kp.Value.Item2.IsAlive != true select kp.Key).ToArray();

            Log(IconSite.FreeDatabase(4490));
            Log(string.Format(IconSite.FreeDatabase(4559), string.Format(IconSite.FreeDatabase(4602), weakReferenceNotAlive.Length)));

            Log(IconSite.FreeDatabase(4635));
            foreach (long index in weakReferenceNotAlive)
            {
                bool removed = references.Remove(index);                
            }                        
            rwLock.ReleaseWriterLock();

        }

        public void RemoveReferenceBySignature(string signature) 
        {
            rwLock.AcquireWriterLock(Timeout.Infinite);

            // Compares against the whole stored label built in AddReference. The query is lazy, so
            // it is materialised with ToArray before any removal for the same enumeration reason
            // as RemoveDeads.
            var filteredEntries = (from kp in references where kp.Value.Item1 == signature select kp.Key);

            foreach (var key in filteredEntries.Select<long, long>(x => x).ToArray())
            {
                bool removed = references.Remove(key);                
            }
            
            rwLock.ReleaseWriterLock();
        }

        public void ShortCheck()
        {
            rwLock.AcquireReaderLock(Timeout.Infinite);
                        
            Log(IconSite.FreeDatabase(4704));
            // Same counting as Check, but without the per-entry listing.
            var refs_alive_num = references.Count<KeyValuePair<long, (string, WeakReference)>>(kp => kp.Value.Item2.IsAlive);
            var refs_dead_num = references.Count;

            
            Log(string.Format(IconSite.FreeDatabase(4765), GC.GetTotalMemory(false)));
            Log(string.Format(IconSite.FreeDatabase(4816), refs_alive_num));
            Log(string.Format(IconSite.FreeDatabase(4867), (refs_dead_num - refs_alive_num)));
            Log(string.Format(IconSite.FreeDatabase(4918), refs_dead_num));
            Log(IconSite.FreeDatabase(4969));

            rwLock.ReleaseReaderLock();
        }

        public void Start()
        {
            timer.Start();
        }

        

        public void Stop()
        {
            timer.Stop();
        }
    }
}
