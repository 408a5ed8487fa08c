using System;
using System.Collections.Generic;

namespace App.Sensing
{
    // Some events are triggered excessively. These tend to be the watch events that trigger when the watched value changes even 1 bit.
    // Normal subscribe/unsubscribe scheme would cause excessive unsubscribing from the driver and subscribing again.
    // 
    // This class keeps one driver subscription per key and counts its users; it only unsubscribes from the driver once no user is left.

    class SubscriptionManager<TKey, T1> where T1 : EventArgs
    {
        private readonly Action<EventHandler<T1>> _add;
        private readonly Action<EventHandler<T1>> _remove;
        private readonly Dictionary<TKey, Subscription> _dictionary = new Dictionary<TKey, Subscription>();
        private readonly Action<TKey, T1> _removeOnInvokeAction;

        public SubscriptionManager(Action<EventHandler<T1>> add, Action<EventHandler<T1>> remove, Action<TKey, T1> removeOnInvokeAction)
        {
            _add = add;
            _remove = remove;
            _removeOnInvokeAction = removeOnInvokeAction;
        }

        public void Subscribe(TKey key)
        {
            // The count starts at 0 for the first user. For example, three Subscribe calls on one
            // key leave Count at 2 and register only one handler with the driver.
            if (_dictionary.ContainsKey(key))
            {
                _dictionary[key].Count++;
            }
            else
            {
                var optimizedAction = new Subscription(key, RemoveOnInvokeWrapper);
                // The handler is registered with the driver before it is stored, so the stored
                // Forward is the same delegate that Unsubscribe later removes.
                _add(optimizedAction.Forward);
                _dictionary.Add(key, optimizedAction);
            }
        }

        private void RemoveOnInvokeWrapper(Subscription optimizedAction, T1 args)
        {
            _removeOnInvokeAction(optimizedAction.Key, args);
        }

        public void Unsubscribe(TKey key)
        {
            if (_dictionary.ContainsKey(key))
            {
                _dictionary[key].Count--;

                // The driver handler is removed only when the count drops below 0. With a count
                // starting at 0, that happens on the Unsubscribe that matches the first Subscribe.
                // Unsubscribing a key that is not present does nothing.
                if (_dictionary[key].Count < 0)
                {
                    _remove(_dictionary[key].Forward);
                    _dictionary.Remove(key);
                }
            }
        }

        /// <summary>
        /// One instance exists for each key. Forward is the handler the driver holds, and it passes
        /// this instance back so the manager can recover the key.
        /// </summary>
        private class Subscription
        {
            private readonly TKey _key;
            private readonly Action<Subscription, T1> _callback;
            private int _subscriberCount = 0;

            public Subscription(TKey key, Action<Subscription, T1> callback)
            {
                _key = key;
                this._callback = callback;
            }

            public TKey Key
            {
                get { return _key; }
            }

            public void Forward(object sender, T1 args)
            {
                _callback(this, args);
            }

            public int Count
            {
                get { return _subscriberCount; }
                set { _subscriberCount = value; }
            }
        }
    }
}
