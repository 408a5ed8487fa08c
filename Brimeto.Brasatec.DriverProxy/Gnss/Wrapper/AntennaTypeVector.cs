/*
 * Presents a native vector of antenna types as a read-only IEnumerable of AntennaTypeProxy values.
 * Size and items are fetched from native code on each request. Count converts the native unsigned
 * size to int, and the indexer fetches an int through getitem and casts it to the enum. The nested
 * enumerator walks indices from 0, re-reads Count on every MoveNext, and caches the fetched item
 * for Current. The vector deletes its native storage in Dispose or the finalizer only when it was
 * constructed with ownership.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  using System;
  using System.Runtime.InteropServices;
  using System.Collections;
  using System.Collections.Generic;
  using App.ElectronicBubble;

  public class AntennaTypeVector : IEnumerable<AntennaTypeProxy>
  {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal AntennaTypeVector (IntPtr cPtr, bool cMemoryOwn)
    {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetCPtr(AntennaTypeVector obj)
    {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~AntennaTypeVector()
    {
      Dispose();
    }

    /// <summary>
    /// The class does not list IDisposable, so this release happens only through a direct call or
    /// through the finalizer.
    /// </summary>
    public virtual void Dispose()
    {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_AntennaTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
        GC.SuppressFinalize(this);
      }
    }

    public AntennaTypeVector() : this(NativeGnss.CSharp_new_AntennaTypeVector(), true) {
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    }


    public uint size() {
      uint ret = NativeGnss.CSharp_AntennaTypeVector_size(swigCPtr);
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
      return ret;
    }

    public AntennaTypeProxy getitem(int index) {
      int ret = NativeGnss.CSharp_AntennaTypeVector_getitem(swigCPtr, index);
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
      return (AntennaTypeProxy)ret;
    }

    public AntennaTypeProxy this[int index]
    {
      get
      {
        return getitem(index);
      }
    }

    public int Count
    {
      get
      {
        // Each read calls into native code, so Count reflects the vector's current native size.
        return (int)size();
      }
    }
    System.Collections.Generic.IEnumerator<AntennaTypeProxy> System.Collections.Generic.IEnumerable<AntennaTypeProxy>.GetEnumerator()
    {
      return new AntennaTypeVectorEnumerator(this);
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return new AntennaTypeVectorEnumerator(this);
    }

    /// <summary>
    /// foreach picks this public overload, which returns the concrete enumerator type; all three
    /// GetEnumerator methods build the same enumerator.
    /// </summary>
    public AntennaTypeVectorEnumerator GetEnumerator()
    {
      return new AntennaTypeVectorEnumerator(this);
    }

    public sealed class AntennaTypeVectorEnumerator : System.Collections.Generic.IEnumerator<AntennaTypeProxy>, System.IDisposable, System.Collections.IEnumerator
    {
    
        private AntennaTypeVector collectionRef;
        private int currentIndex;
        private object currentObject;

        public AntennaTypeVectorEnumerator(AntennaTypeVector collection)
        {
            collectionRef = collection;
            // An index of -1 marks the position before the first item, and Current throws until
            // MoveNext succeeds.
            currentIndex = -1;
            currentObject = null;
        }

        public AntennaTypeProxy Current
        {
            get
            {
                if (currentIndex == -1)
                    throw new InvalidOperationException("Enumeration not started.");
                // This check throws when the index is past the end, for example after the vector
                // has shrunk since the last MoveNext.
                if (currentIndex > collectionRef.Count - 1)
                    throw new InvalidOperationException("Enumeration finished.");

                object temp = currentObject;
                return (AntennaTypeProxy) temp;
            }
        }

        object System.Collections.IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }

        public bool MoveNext()
        {
            int lastIndex = collectionRef.Count;

            // With Count 2, the first call moves to index 0 and returns true, and the second moves
            // to 1 and returns true. The third finds 2 >= 2 and returns false without moving. An
            // empty vector returns false on the first call.
            bool endOfCollection = ((currentIndex + 1) >= lastIndex);

            if (!endOfCollection)
            {
                currentIndex += 1;
                currentObject = collectionRef[currentIndex];
            }

            return !endOfCollection;
        }

        public void Reset()
        {
            currentIndex = -1;
            currentObject = null;
        }

        /// <summary>
        /// Disposing the enumerator only resets its position; the vector and its native storage are
        /// left as they are.
        /// </summary>
        public void Dispose()
        {
            currentIndex = -1;
            currentObject = null;
        }
    }

  }

}
