/*
 * Wraps a native satellite record so managed code can read its sky position, signal-to-noise
 * values, type and usage flags. Each instance holds a native pointer and an ownership flag, and
 * only an owning wrapper deletes the native object, on Dispose or finalization. Every getter calls
 * the matching NativeGnss entry point and then checks NativeGnss.PendingException, so a native
 * failure surfaces as a managed exception instead of a return value.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ISatelliteProxy : IDisposable {
  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. HandleRef ties the pointer to
  /// this wrapper so the wrapper is not collected during a native call.
  /// </summary>
  internal ISatelliteProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, which is how null is passed to native calls.
  /// </summary>
  internal static HandleRef GetHandle(ISatelliteProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISatelliteProxy() {
    Dispose();
  }

  /// <summary>
  /// Runs under a lock on the instance. After the first call the handle is zero, so later calls,
  /// including the one from the finalizer, skip deletion.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ISatelliteProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality is identity of the native object, so two wrappers around the same pointer compare
  /// equal even if only one owns it.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISatelliteProxy) {
      IntPtr otherCplusplus = ((ISatelliteProxy)obj).swigCPtr.Handle;
      equal = (otherCplusplus.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  /// <summary>
  /// Casting the pointer value to int keeps its low 32 bits, and wrappers that are equal share a
  /// pointer and so share a hash.
  /// </summary>
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  protected bool swigCMemOwn;
  private HandleRef swigCPtr;

  public virtual double getAzimuth() {
    double ret = NativeGnss.CSharp_ISatelliteProxy_getAzimuth(swigCPtr);
    // A native error is recorded instead of crossing the boundary; this check rethrows it and
    // discards ret.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getElevation() {
    double ret = NativeGnss.CSharp_ISatelliteProxy_getElevation(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool getEnabled() {
    bool ret = NativeGnss.CSharp_ISatelliteProxy_getEnabled(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual int getNumber() {
    int ret = NativeGnss.CSharp_ISatelliteProxy_getNumber(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual SatelliteTypeProxy getSatelliteType() {
    // The native value is cast to the enum without a range check, so an unknown code comes back as
    // an unnamed enum value.
    int ret = (int)NativeGnss.CSharp_ISatelliteProxy_getSatelliteType(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (SatelliteTypeProxy)ret;
  }

  public virtual bool getUsed() {
    bool ret = NativeGnss.CSharp_ISatelliteProxy_getUsed(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getSNR1() {
    double ret = NativeGnss.CSharp_ISatelliteProxy_getSNR1(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getSNR2() {
    double ret = NativeGnss.CSharp_ISatelliteProxy_getSNR2(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual char getSatelliteTypeChar() {
    char ret = NativeGnss.CSharp_ISatelliteProxy_getSatelliteTypeChar(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getSNR2C() {
    double ret = NativeGnss.CSharp_ISatelliteProxy_getSNR2C(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getSNR5() {
    double ret = NativeGnss.CSharp_ISatelliteProxy_getSNR5(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual ISatelliteProxy clone() {
    // The returned wrapper owns the native copy, so disposing it deletes that copy.
    ISatelliteProxy ret = new ISatelliteProxy(NativeGnss.CSharp_ISatelliteProxy_clone(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
