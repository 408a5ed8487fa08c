/*
 * Wraps a native list of Bluetooth device entries so managed code can count it, index it and use
 * foreach over it. Every read goes through NativeGnss with the held handle, and after each native
 * call any pending native error is rethrown as a managed exception. The nested enumerator keeps no
 * copy of the items. It asks the vector for Count and for the item on each step, so it sees the
 * native list as it is at that moment. The native list is freed on Dispose or finalization only
 * when this wrapper was created as its owner.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using App.ElectronicBubble;

public class BluetoothDeviceVector : IEnumerable<BluetoothDeviceProxy>, IEnumerable {
  /// <summary>
  /// Native address paired with this object, so the wrapper cannot be collected while a native call
  /// that receives the handle is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native list; Dispose clears it before deleting, so the
  /// delete can run at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal BluetoothDeviceVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(BluetoothDeviceVector obj) {
    // A null wrapper maps to a zero handle, so native calls get a null pointer rather than this
    // line failing on a null reference.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BluetoothDeviceVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // The finalizer and explicit calls share this path. Once the handle is zero, later calls skip
    // the native delete. A wrapper that does not own the list only drops its handle.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_BluetoothDeviceVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public BluetoothDeviceProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)Size();
    }
  }

  IEnumerator<BluetoothDeviceProxy> IEnumerable<BluetoothDeviceProxy>.GetEnumerator() {
    return new BluetoothDeviceVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new BluetoothDeviceVectorEnumerator(this);
  }

  public BluetoothDeviceVectorEnumerator GetEnumerator() {
    return new BluetoothDeviceVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class BluetoothDeviceVectorEnumerator : IEnumerator<BluetoothDeviceProxy>
  , System.Collections.IEnumerator
   {
    private BluetoothDeviceVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public BluetoothDeviceVectorEnumerator(BluetoothDeviceVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public BluetoothDeviceProxy Current {
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        // Reached only when the list has shrunk since the last MoveNext, for example when the
        // index is 2 and Count is now 2.
        if (currentIndex > collectionRef.Count - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        return (BluetoothDeviceProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Count is read from native code on every step, so items added or removed during iteration
      // change where the loop stops.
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

  public uint Size() {
    uint ret = NativeGnss.CSharp_BluetoothDeviceVector_size(swigCPtr);
    // A native failure is reported through PendingException, and taking it here makes the caller
    // get an exception instead of the returned size.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public BluetoothDeviceProxy getitem(int index) {
    global::System.IntPtr cPtr = NativeGnss.CSharp_BluetoothDeviceVector_getitem(swigCPtr, index);
    // A zero pointer gives null. Any other pointer is wrapped with the ownership flag set to
    // false.
    BluetoothDeviceProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new BluetoothDeviceProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Creates a new native list that this wrapper owns.
  /// </summary>
  public BluetoothDeviceVector() : this(NativeGnss.CSharp_new_BluetoothDeviceVector(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
