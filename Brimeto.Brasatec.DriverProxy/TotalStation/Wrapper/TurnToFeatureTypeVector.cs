/*
 * Presents a native vector of feature-type values as a read-only .NET collection. Count and each
 * item come from NativeMethods calls on the held handle, and after each call any pending native
 * exception is taken and thrown. The wrapper frees the native vector on Dispose or finalization
 * only when it owns it: the public constructor sets ownership, and the internal one takes it as
 * given. The nested enumerator walks indices 0 to Count-1 through the indexer and re-reads Count
 * on every step.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using AutolockCalibrationBridge;
#pragma warning disable 1591

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{

    public class TurnToFeatureTypeVector : System.Collections.Generic.IEnumerable<TurnToFeatureTypeProxy>
    , System.Collections.IEnumerable
 {
        /// <summary>
        /// Handle to the native vector. Dispose replaces it with a zero handle, so any native call
        /// made afterwards receives zero.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper must delete the native vector. It is cleared before the delete
        /// and the handle is zeroed after, so repeated Dispose calls delete at most once.
        /// </summary>
        protected bool swigCMemOwn;

        internal TurnToFeatureTypeVector(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Maps a null wrapper to a zero handle so callers can pass null without dereferencing it.
        /// </summary>
        internal static HandleRef GetHandle(TurnToFeatureTypeVector obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~TurnToFeatureTypeVector() {
            Dispose();
        }

        /// <summary>
        /// The lock on the instance keeps the finalizer and an explicit call from deleting at the
        /// same time. A non-owning wrapper only drops its handle. SuppressFinalize runs even when
        /// the handle was already zero, so the finalizer does not run Dispose again after an
        /// explicit call.
        /// </summary>
        public virtual void Dispose() {
            lock (this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        NativeMethods.CSharp_delete_TurnToFeatureTypeVector(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        public TurnToFeatureTypeProxy this[int index] {
            get {
                return getitem(index);
            }
        }

        public int Count {
            get {
                return (int)Size();
            }
        }

        System.Collections.Generic.IEnumerator<TurnToFeatureTypeProxy> System.Collections.Generic.IEnumerable<TurnToFeatureTypeProxy>.GetEnumerator() {
            return new TurnToFeatureTypeVectorEnumerator(this);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return new TurnToFeatureTypeVectorEnumerator(this);
        }

        public TurnToFeatureTypeVectorEnumerator GetEnumerator() {
            return new TurnToFeatureTypeVectorEnumerator(this);
        }

        public uint Size() {
            uint ret = NativeMethods.CSharp_TurnToFeatureTypeVector_size(swigCPtr);
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
            return ret;
        }

        /// <summary>
        /// The native side returns an int, which is cast straight to TurnToFeatureTypeProxy. The
        /// pending-exception check runs before the return, so a native error is thrown instead of
        /// yielding the cast value.
        /// </summary>
        public TurnToFeatureTypeProxy getitem(int index) {
            int ret = NativeMethods.CSharp_TurnToFeatureTypeVector_getitem(swigCPtr, index);
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
            return (TurnToFeatureTypeProxy)ret;
        }

        /// <summary>
        /// Creates a new native vector and owns it. The internal constructor stores the handle
        /// before the pending-exception check, so if that check throws, the finalizer can still
        /// release the handle.
        /// </summary>
        public TurnToFeatureTypeVector() : this(NativeMethods.CSharp_new_TurnToFeatureTypeVector(), true) {
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
        }

        public sealed class TurnToFeatureTypeVectorEnumerator : System.Collections.Generic.IEnumerator<TurnToFeatureTypeProxy>
          , System.Collections.IEnumerator
        {
            private TurnToFeatureTypeVector collectionRef;
            /// <summary>
            /// A value of -1 means no item has been read yet; MoveNext and Reset both depend on
            /// this value.
            /// </summary>
            private int currentIndex;
            private object currentObject;

            public TurnToFeatureTypeVectorEnumerator(TurnToFeatureTypeVector collection) {
                collectionRef = collection;
                currentIndex = -1;
                currentObject = null;
            }

            public TurnToFeatureTypeProxy Current {
                get {
                    if (currentIndex == -1)
                        throw new System.InvalidOperationException("Enumeration not started.");
                    // Compared against the live Count rather than a snapshot, so the check
                    // reflects the vector's size at the moment Current is read.
                    if (currentIndex > collectionRef.Count - 1)
                        throw new System.InvalidOperationException("Enumeration finished.");
                    return (TurnToFeatureTypeProxy)currentObject;
                }
            }

            object System.Collections.IEnumerator.Current {
                get {
                    return Current;
                }
            }

            public bool MoveNext() {
                // Count is read on every call, so items added or removed during enumeration move
                // the stopping point. With Count 3, the calls return true for indices 0, 1 and 2,
                // and the fourth returns false with the index left at 2.
                int size = collectionRef.Count;
                bool moveOkay = currentIndex+1 < size;
                if (moveOkay) {
                    currentIndex++;
                    currentObject = collectionRef[currentIndex];
                }
                return moveOkay;
            }

            public void Reset() {
                currentIndex = -1;
                currentObject = null;
            }

            /// <summary>
            /// Only resets the position; the enumerator holds no native handle of its own to
            /// release.
            /// </summary>
            public void Dispose() {
                currentIndex = -1;
                currentObject = null;
            }
        }
    }
}
