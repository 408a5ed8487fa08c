/*
 * Keeps a list of one-argument callbacks for each key and calls them on a thread-pool task when
 * that key is notified. Instances come only from Create, which stamps each one with an Id such as
 * "#1" or "#2" from a static counter. Subscribe and Unsubscribe change the dictionary while
 * holding a lock on it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Melvovex.Control
{
    public class Notificator<T, U> where T : System.IConvertible
    {
        /// <summary>
        /// This counter is static in a generic class, so each closed type has its own:
        /// Notificator&lt;int, string&gt; and Notificator&lt;int, int&gt; both start at #1.
        /// </summary>
        private static int _ids = 1;
        public string Id { get; private set; }

        private Dictionary<T, List<System.Action<U>>> _notifies = 
            new Dictionary<T, List<System.Action<U>>>();

        private Notificator()
        {
            Id = string.Format("#{0}", _ids);
            _ids++;
            Logger.Trace("Notificator(" + Id + ") was created.");
        }

        public static Notificator<T, U> Create()
        {
            return new Notificator<T, U>();
        }

        public void Subscribe(T val, System.Action<U> action)
        {
            lock (_notifies)
            {
                if (_notifies.ContainsKey(val) == false)
                {
                    _notifies.Add(val, new List<System.Action<U>>());
                }

                // A delegate already in this key's list is not added again, so subscribing twice
                // still gives one call per notification.
                if (_notifies[val].Contains(action) == false)
                {
                    _notifies[val].Add(action);
                }
            }
        }

        public void Unsubscribe(T val, System.Action<U> action)
        {
            lock (_notifies)
            {
                if (_notifies.ContainsKey(val) == true && _notifies[val].Contains(action) == true)
                {
                    _notifies[val].Remove(action);
                }

                // Removing a key once its list is empty means every remaining key has at least one
                // callback.
                if (_notifies.ContainsKey(val) == true && _notifies[val].Count == 0)
                {
                    _notifies.Remove(val);
                }
            }
        }

        /// <summary>
        /// Because this is async void, the caller gets control back once the task starts and cannot
        /// await it; callback failures are only logged.
        /// </summary>
        public async void Notify(T val, U parameter)
        {
            if (_notifies.ContainsKey(val) == true)
            {
                await Task.Run(() =>
                {
                    lock (_notifies)
                    {
                        try
                        {
                            // Callbacks run inside the lock, so Subscribe and Unsubscribe on
                            // other threads wait until they finish. They run over a copy, so a
                            // callback may subscribe or unsubscribe. An exception stops the
                            // remaining callbacks for this key.
                            new List<System.Action<U>>(_notifies[val]).ForEach(x => x?.Invoke(parameter));
                        }
                        catch(System.Exception e)
                        {
                            Logger.Error(e, "Failed to notify.");
                        }
                    }
                });
            }
        }
    }
}
