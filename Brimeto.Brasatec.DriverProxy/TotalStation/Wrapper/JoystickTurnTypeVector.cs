/*
 * Wraps a native vector of joystick turn-type values, reached through a HandleRef, as a read-only
 * .NET collection. Count and the indexer call size and getitem, which query the native vector
 * through AutolockCalibrationBridge.NativeMethods. After each native call they throw any exception
 * the bridge reports as pending. The nested enumerator steps through indices 0..Count-1 using the
 * indexer, so every step makes native calls. Dispose, or the finalizer, releases the native vector
 * only when this wrapper owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class JoystickTurnTypeVector : IEnumerable<JoystickTurnTypeProxy>, IEnumerable {
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native vector. Dispose clears it before deleting, so
    /// the delete runs at most once.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// With cMemoryOwn false the wrapper only borrows cPtr and never deletes it. The HandleRef
    /// keeps this wrapper reachable while a native call is using the pointer.
    /// </summary>
    internal JoystickTurnTypeVector(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetCPtr(JoystickTurnTypeVector obj) {
      // A null wrapper maps to a zero handle, so it can still be passed to native calls.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~JoystickTurnTypeVector() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          AutolockCalibrationBridge.NativeMethods.delete_JoystickTurnTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
        GC.SuppressFinalize(this);
      }
    }

    public JoystickTurnTypeProxy this[int index]  {
      get {
        return getitem(index);
      }
    }
    public int Count {
      get {
        // The native size is unsigned; the unchecked cast turns sizes above int.MaxValue into
        // negative values.
        return (int)size();
      }
    }

    IEnumerator<JoystickTurnTypeProxy> IEnumerable<JoystickTurnTypeProxy>.GetEnumerator() {
      return new JoystickTurnTypeVectorEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new JoystickTurnTypeVectorEnumerator(this);
    }

    public JoystickTurnTypeVectorEnumerator GetEnumerator() {
      return new JoystickTurnTypeVectorEnumerator(this);
    }


    public sealed class JoystickTurnTypeVectorEnumerator : System.Collections.Generic.IEnumerator<JoystickTurnTypeProxy>, System.IDisposable, System.Collections.IEnumerator {
      private JoystickTurnTypeVector collectionRef;
      /// <summary>
      /// -1 means the enumerator is before the first element; each successful MoveNext adds one.
      /// </summary>
      private int currentIndex;
      private object currentObject;
      public JoystickTurnTypeVectorEnumerator(JoystickTurnTypeVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
      }

      public JoystickTurnTypeProxy Current {
        get {
          if (currentIndex == -1)
            throw new System.InvalidOperationException("Enumeration not started.");
          if (currentIndex > collectionRef.Count - 1)
            throw new System.InvalidOperationException("Enumeration finished.");
          return (JoystickTurnTypeProxy)currentObject;
        }
      }

      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // Count is read again on every step, so the walk follows the current native size. With
        // Count 3, indices 0, 1 and 2 are visited, and the fourth call sees 3 < 3 and returns
        // false.
        bool moveOkay = (currentIndex+1 < size) && (size > 0);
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
    uint ret = AutolockCalibrationBridge.NativeMethods.JoystickTurnTypeVector_size(swigCPtr);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public JoystickTurnTypeProxy getitem(int index) {
    int ret = AutolockCalibrationBridge.NativeMethods.JoystickTurnTypeVector_getitem(swigCPtr, index);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    // The native side returns the element as an int, which is cast to the enum. The index is not
    // range-checked here; an error shows up only through the pending-exception check.
    return (JoystickTurnTypeProxy)ret;
  }

  public JoystickTurnTypeVector() : this(AutolockCalibrationBridge.NativeMethods.new_JoystickTurnTypeVector(), true) {
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

}

}
