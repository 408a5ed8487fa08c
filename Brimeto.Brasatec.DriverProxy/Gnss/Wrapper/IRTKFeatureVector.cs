/*
 * Exposes a native vector of RTK features as a read-only indexable, enumerable collection. Count
 * and the indexer call size and getitem, which reach native code on every access. The nested
 * enumerator is built on Count and the indexer. Items come back as proxies that do not own their
 * native objects, while the vector deletes its own native storage on Dispose when it owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Collections.Generic;
    using App.ElectronicBubble;

    public class IRTKFeatureVector : IEnumerable<IRTKFeatureProxy> {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;

        internal IRTKFeatureVector(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef GetCPtr(IRTKFeatureVector obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~IRTKFeatureVector() {
            Dispose();
        }

        /// <summary>
        /// Same guard as the other proxies: a zero handle means the native storage was already
        /// released.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        NativeGnss.delete_IRTKFeatureVector(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// No bounds check here; the index goes straight to native code, and an error there
        /// surfaces as the pending exception in getitem.
        /// </summary>
        public IRTKFeatureProxy this[int index] {
            get { return getitem(index); }
        }

        public int Count {
            // Queried from native code on every read, not cached.
            get { return (int)size(); }
        }

        public sealed class IRTKFeatureVectorEnumerator : IEnumerator<IRTKFeatureProxy>
        {
            IRTKFeatureVector collectionRef;
            int currentIndex;
            object currentObject;

            public IRTKFeatureVectorEnumerator(IRTKFeatureVector collection)
            {
                collectionRef = collection;
                // -1 marks the position before the first element; Current throws until MoveNext
                // succeeds.
                currentIndex = -1;
                currentObject = null;
            }

            public IRTKFeatureProxy Current {
                get {
                    if (currentIndex == -1)
                        throw new InvalidOperationException("Enumeration not started.");
                    // Compares against the live Count, so the check uses the vector's size at read
                    // time, not at enumeration start.
                    if (currentIndex > collectionRef.Count - 1)
                        throw new InvalidOperationException("Enumeration finished.");
                    return (IRTKFeatureProxy)currentObject;
                }
            }

            object IEnumerator.Current {
                get { return Current; }
            }

            public bool MoveNext()
            {
                int size = collectionRef.Count;
                // Example: with 3 items, the index advances to 0, 1 and 2; the fourth call finds 3
                // < 3 false and returns false without moving. An empty vector returns false at
                // once.
                bool moveOkay = (currentIndex+1 < size) && (size > 0);
                if (moveOkay) {
                    currentIndex++;
                    // The item is fetched once here and cached, so reading Current does not call
                    // native code again.
                    currentObject = collectionRef[currentIndex];
                }
                return moveOkay;
            }

            public void Reset()
            {
                currentIndex = -1;
                currentObject = null;
            }

            public void Dispose()
            {
                // Only resets the cursor; neither the vector nor the returned items are disposed.
                currentIndex = -1;
                currentObject = null;
            }
        }

        IEnumerator<IRTKFeatureProxy> IEnumerable<IRTKFeatureProxy>.GetEnumerator()
        {
            return new IRTKFeatureVectorEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new IRTKFeatureVectorEnumerator(this);
        }

        /// <summary>
        /// This public overload lets foreach use the concrete enumerator type directly instead of
        /// the interface.
        /// </summary>
        public IRTKFeatureVectorEnumerator GetEnumerator() {
            return new IRTKFeatureVectorEnumerator(this);
        }

        public uint size() {
            uint ret = NativeGnss.IRTKFeatureVector_size(swigCPtr);
            if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
            return ret;
        }

        public IRTKFeatureProxy getitem(int index) {
            IntPtr cPtr = NativeGnss.IRTKFeatureVector_getitem(swigCPtr, index);
            // A zero pointer yields null; otherwise the proxy is non-owning, so disposing it never
            // deletes the item.
            IRTKFeatureProxy ret = (cPtr == IntPtr.Zero) ? null : new IRTKFeatureProxy(cPtr, false);
            // The proxy is built before the pending-exception check, so on error it is discarded
            // unused.
            if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
            return ret;
        }

        /// <summary>
        /// Creates an empty native vector that this proxy owns.
        /// </summary>
        public IRTKFeatureVector() : this(NativeGnss.new_IRTKFeatureVector(), true) {
            if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
        }

    }

}
