/*
 * Exposes a native vector of LinkParameterTypeProxy values as a read-only .NET sequence. Count and
 * the indexer go through size and getitem, each of which calls into the native library and
 * rethrows any exception it left pending. The nested enumerator walks indices from zero, reading
 * Count again on every step and fetching each value through the indexer.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class LinkParameterTypeVector : IEnumerable<LinkParameterTypeProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LinkParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(LinkParameterTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LinkParameterTypeVector() {
    Dispose();
  }

  /// <summary>
  /// A wrapper made without ownership never deletes the native vector; either way the pointer is
  /// zeroed, so later calls pass a zero handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_LinkParameterTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public LinkParameterTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<LinkParameterTypeProxy> IEnumerable<LinkParameterTypeProxy>.GetEnumerator() {
    return new LinkParameterTypeVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new LinkParameterTypeVectorEnumerator(this);
  }

  public LinkParameterTypeVectorEnumerator GetEnumerator() {
    return new LinkParameterTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class LinkParameterTypeVectorEnumerator : IEnumerator<LinkParameterTypeProxy>, IDisposable, System.Collections.IEnumerator {
    private LinkParameterTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public LinkParameterTypeVectorEnumerator(LinkParameterTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null; }

    // Type-safe version of IEnumerator.Current
    public LinkParameterTypeProxy Current {
      get {
        // Before the first MoveNext the index is -1, so Current throws; on an empty vector it
        // stays -1 because the first MoveNext already fails.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // After MoveNext returns false the index stays on the last element, so this throws only if
        // Count has shrunk below it: with 3 items the fourth call tests 2+1<3, fails and leaves
        // the index at 2.
        if (currentIndex > collectionRef.Count - 1)
          throw new  InvalidOperationException("Enumeration finished.");
        return (LinkParameterTypeProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Count is read on each step, so items added or removed during enumeration change where it
      // stops.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size);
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

    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public uint size() {
    uint ret = NativeGnss.CSharp_LinkParameterTypeVector_size(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public LinkParameterTypeProxy getitem(int index) {
    // The native value arrives as an int and is cast to LinkParameterTypeProxy only after the
    // pending-exception check.
    int ret = NativeGnss.CSharp_LinkParameterTypeVector_getitem(swigCPtr, index);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (LinkParameterTypeProxy)ret;
  }

  public LinkParameterTypeVector() : this(NativeGnss.CSharp_new_LinkParameterTypeVector(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
