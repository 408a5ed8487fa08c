/*
 * Exposes a native vector of measurement parameter types to .NET as
 * IEnumerable<MeasurementParameterTypeProxy>. The collection only reads: size and getitem each
 * make one AutolockCalibrationBridge.NativeMethods call and then throw any exception the bridge
 * marks as pending. Count, the indexer and the nested enumerator are all built on those two calls,
 * so each MoveNext and each Current read queries the native size again. The native vector is
 * released in Dispose, or in the finalizer if Dispose was never called, and only when this wrapper
 * owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class MeasurementParameterTypeVector : IEnumerable<MeasurementParameterTypeProxy>, IEnumerable {
    private HandleRef swigCPtr;
    /// <summary>
    /// Decides whether Dispose deletes the native vector. A wrapper made over a borrowed pointer
    /// with false leaves the vector alone.
    /// </summary>
    protected bool swigCMemOwn;

    internal MeasurementParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetCPtr(MeasurementParameterTypeVector obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~MeasurementParameterTypeVector() {
      Dispose();
    }

    /// <summary>
    /// After this runs the handle is zero, and a later size or getitem call passes that zero handle
    /// to the native side. SuppressFinalize stops the finalizer from running Dispose again.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          AutolockCalibrationBridge.NativeMethods.delete_MeasurementParameterTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
        GC.SuppressFinalize(this);
      }
    }

    public MeasurementParameterTypeProxy this[int index]  {
      get {
        return getitem(index);
      }
    }
    /// <summary>
    /// Each read makes a native size call.
    /// </summary>
    public int Count {
      get {
        return (int)size();
      }
    }

    IEnumerator<MeasurementParameterTypeProxy> IEnumerable<MeasurementParameterTypeProxy>.GetEnumerator() {
      return new MeasurementParameterTypeVectorEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new MeasurementParameterTypeVectorEnumerator(this);
    }

    public MeasurementParameterTypeVectorEnumerator GetEnumerator() {
      return new MeasurementParameterTypeVectorEnumerator(this);
    }


    public sealed class MeasurementParameterTypeVectorEnumerator : System.Collections.Generic.IEnumerator<MeasurementParameterTypeProxy>, System.IDisposable, System.Collections.IEnumerator {
      private MeasurementParameterTypeVector collectionRef;
      private int currentIndex;
      /// <summary>
      /// Holds the element fetched by the last successful MoveNext, stored as object; Current casts
      /// it back.
      /// </summary>
      private object currentObject;
      public MeasurementParameterTypeVectorEnumerator(MeasurementParameterTypeVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
      }

      public MeasurementParameterTypeProxy Current {
        get {
          if (currentIndex == -1)
            throw new System.InvalidOperationException("Enumeration not started.");
          // With Count 2, a currentIndex of 2 would exceed 1 and throw. MoveNext itself never
          // moves past Count-1, so this fires only if the native size shrinks during the walk.
          if (currentIndex > collectionRef.Count - 1)
            throw new System.InvalidOperationException("Enumeration finished.");
          return (MeasurementParameterTypeProxy)currentObject;
        }
      }

      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        bool moveOkay = (currentIndex+1 < size) && (size > 0);
        if (moveOkay) {
          currentIndex++;
          // The element is fetched here, so Current returns the stored value without another
          // getitem call.
          currentObject = collectionRef[currentIndex];
        }
        return moveOkay;
      }

      public void Reset() {
        currentIndex = -1;
        currentObject = null;
      }

      /// <summary>
      /// Only resets the position; the vector itself is not disposed.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  public uint size() {
    uint ret = AutolockCalibrationBridge.NativeMethods.MeasurementParameterTypeVector_size(swigCPtr);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public MeasurementParameterTypeProxy getitem(int index) {
    int ret = AutolockCalibrationBridge.NativeMethods.MeasurementParameterTypeVector_getitem(swigCPtr, index);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    // Casting an int to an enum keeps values that match no named member unchanged.
    return (MeasurementParameterTypeProxy)ret;
  }

  /// <summary>
  /// The chained constructor creates a native vector owned by this wrapper before this body checks
  /// for a pending exception.
  /// </summary>
  public MeasurementParameterTypeVector() : this(AutolockCalibrationBridge.NativeMethods.new_MeasurementParameterTypeVector(), true) {
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

}

}
