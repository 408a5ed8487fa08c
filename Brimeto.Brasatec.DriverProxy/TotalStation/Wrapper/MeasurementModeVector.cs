/*
 * Presents a native vector of measurement modes as a read-only enumerable of MeasurementModeProxy
 * values. Reading goes through size and getitem, each making one native call on the held handle
 * and then throwing any exception the bridge reports as pending. Count and the indexer are built
 * on those two methods. Enumeration works by index and fetches each element through the indexer as
 * it advances. The native vector is deleted on Dispose or finalization only if this wrapper owns
 * it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class MeasurementModeVector : IEnumerable<MeasurementModeProxy>, IEnumerable {
    private HandleRef swigCPtr;
    /// <summary>
    /// Set from the constructor argument. The public constructor passes true; internal callers may
    /// pass false to wrap a vector owned elsewhere.
    /// </summary>
    protected bool swigCMemOwn;

    internal MeasurementModeVector(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetCPtr(MeasurementModeVector obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~MeasurementModeVector() {
      Dispose();
    }

    public virtual void Dispose() {
      // The lock stops two threads calling Dispose from both seeing ownership and deleting twice.
      // The handle is zeroed even when the vector was not owned, so later native calls receive a
      // zero handle.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          AutolockCalibrationBridge.NativeMethods.delete_MeasurementModeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
        GC.SuppressFinalize(this);
      }
    }

    public MeasurementModeProxy this[int index]  {
      get {
        return getitem(index);
      }
    }
    public int Count {
      get {
        return (int)size();
      }
    }

    IEnumerator<MeasurementModeProxy> IEnumerable<MeasurementModeProxy>.GetEnumerator() {
      return new MeasurementModeVectorEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new MeasurementModeVectorEnumerator(this);
    }

    /// <summary>
    /// This public, strongly typed GetEnumerator lets foreach use the enumerator class directly.
    /// The two explicit interface versions return the same type.
    /// </summary>
    public MeasurementModeVectorEnumerator GetEnumerator() {
      return new MeasurementModeVectorEnumerator(this);
    }


    public sealed class MeasurementModeVectorEnumerator : System.Collections.Generic.IEnumerator<MeasurementModeProxy>, System.IDisposable, System.Collections.IEnumerator {
      private MeasurementModeVector collectionRef;
      private int currentIndex;
      private object currentObject;
      public MeasurementModeVectorEnumerator(MeasurementModeVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
      }

      public MeasurementModeProxy Current {
        get {
          if (currentIndex == -1)
            throw new System.InvalidOperationException("Enumeration not started.");
          // Count is fetched from the native side here, so this check uses the current size, not
          // the size when enumeration began.
          if (currentIndex > collectionRef.Count - 1)
            throw new System.InvalidOperationException("Enumeration finished.");
          return (MeasurementModeProxy)currentObject;
        }
      }

      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // For an empty vector Count is 0, so the first MoveNext returns false and Current keeps
        // throwing "not started".
        bool moveOkay = (currentIndex+1 < size) && (size > 0);
        if (moveOkay) {
          currentIndex++;
          currentObject = collectionRef[currentIndex];
        }
        return moveOkay;
      }

      /// <summary>
      /// Returns to the pre-start state, so the next MoveNext fetches element 0 again.
      /// </summary>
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
    uint ret = AutolockCalibrationBridge.NativeMethods.MeasurementModeVector_size(swigCPtr);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public MeasurementModeProxy getitem(int index) {
    int ret = AutolockCalibrationBridge.NativeMethods.MeasurementModeVector_getitem(swigCPtr, index);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return (MeasurementModeProxy)ret;
  }

  public MeasurementModeVector() : this(AutolockCalibrationBridge.NativeMethods.new_MeasurementModeVector(), true) {
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

}

}
