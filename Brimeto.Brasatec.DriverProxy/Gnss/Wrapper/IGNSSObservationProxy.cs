namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native GNSS observation; the static getters give its typed views.
/// </summary>
public class IGNSSObservationProxy : IDisposable {
  /// <summary>
  /// Native pointer; zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native observation; wrappers returned by the static getters
  /// below never own it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Public, so callers can wrap any pointer; pass cMemoryOwn true only if this wrapper alone
  /// should delete it.
  /// </summary>
  public IGNSSObservationProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so the static getters pass a null pointer through to native code
  /// instead of throwing in managed code.
  /// </summary>
  public static HandleRef getCPtr(IGNSSObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGNSSObservationProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the native delete so repeated Dispose calls, or the finalizer after
          // Dispose, delete at most once.
          swigCMemOwn = false;
          NativeGnss.delete_IGNSSObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even if the handle was already zero, so a disposed wrapper is never queued for
      // finalization again.
      GC.SuppressFinalize(this);
    }
  }

  public virtual GNSSObservationTypeProxy getObservationType() {
    // A C# enum cast does no range check, so a native value with no matching member is returned as
    // is.
    GNSSObservationTypeProxy ret = (GNSSObservationTypeProxy)NativeGnss.IGNSSObservationProxy_getObservationType(swigCPtr);
    // A native error stored during the call surfaces here as a managed exception; the value read
    // is then discarded.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Each typed getter follows the same rules: a null input sends a zero handle, a zero result
  /// gives null, and a non-null result is built with cMemoryOwn false, so disposing it never
  /// deletes the native view.
  /// </summary>
  public static ICoordinateObservationProxy getCoordinateObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getCoordinateObservation(IGNSSObservationProxy.getCPtr(iObj));
    ICoordinateObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new ICoordinateObservationProxy(cPtr, false);
    // The pending-error check comes after the wrapper is built; a thrown error drops that wrapper,
    // and since it owns nothing no native delete follows.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ICorrectionAgeObservationProxy getCorrectionAgeObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getCorrectionAgeObservation(IGNSSObservationProxy.getCPtr(iObj));
    ICorrectionAgeObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionAgeObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IDilutionOfPrecisionObservationProxy getDilutionOfPrecisionObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getDilutionOfPrecisionObservation(IGNSSObservationProxy.getCPtr(iObj));
    // This constructor passes the pointer through its upcast call for the base and keeps the
    // original for its own native calls.
    IDilutionOfPrecisionObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IDilutionOfPrecisionObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IEpochObservationProxy getEpochObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getEpochObservation(IGNSSObservationProxy.getCPtr(iObj));
    IEpochObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IEpochObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IExtendedDilutionOfPrecisionObservationProxy getExtendedDilutionOfPrecisionObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getExtendedDilutionOfPrecisionObservation(IGNSSObservationProxy.getCPtr(iObj));
    IExtendedDilutionOfPrecisionObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IExtendedDilutionOfPrecisionObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IGeoidUndulationObservationProxy getGeoidUndulationObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getGeoidUndulationObservation(IGNSSObservationProxy.getCPtr(iObj));
    IGeoidUndulationObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IGeoidUndulationObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IGNSSTiltObservationProxy getGNSSTiltObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getGNSSTiltObservation(IGNSSObservationProxy.getCPtr(iObj));
    IGNSSTiltObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IGNSSTiltObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IGPSTimeObservationProxy getGPSTimeObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getGPSTimeObservation(IGNSSObservationProxy.getCPtr(iObj));
    IGPSTimeObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IGPSTimeObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IGroundCoordinateObservationProxy getGroundCoordinateObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getGroundCoordinateObservation(IGNSSObservationProxy.getCPtr(iObj));
    IGroundCoordinateObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IGroundCoordinateObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IGroundPrecisionObservationProxy getGroundPrecisionObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getGroundPrecisionObservation(IGNSSObservationProxy.getCPtr(iObj));
    IGroundPrecisionObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IGroundPrecisionObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IHDSolutionTypeObservationProxy getHDSolutionTypeObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getHDSolutionTypeObservation(IGNSSObservationProxy.getCPtr(iObj));
    IHDSolutionTypeObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IHDSolutionTypeObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IMagneticDisturbanceObservationProxy getMagneticDisturbanceObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getMagneticDisturbanceObservation(IGNSSObservationProxy.getCPtr(iObj));
    IMagneticDisturbanceObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IMagneticDisturbanceObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IPositionSigmaObservationProxy getPositionSigmaObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getPositionSigmaObservation(IGNSSObservationProxy.getCPtr(iObj));
    IPositionSigmaObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IPositionSigmaObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IPrecisionObservationProxy getPrecisionObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getPrecisionObservation(IGNSSObservationProxy.getCPtr(iObj));
    IPrecisionObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IPrecisionObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IRatioAtInitializationObservationProxy getRatioAtInitializationObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getRatioAtInitializationObservation(IGNSSObservationProxy.getCPtr(iObj));
    IRatioAtInitializationObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IRatioAtInitializationObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IReferenceSystemObservationProxy getReferenceSystemObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getReferenceSystemObservation(IGNSSObservationProxy.getCPtr(iObj));
    IReferenceSystemObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IReferenceSystemObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IRMSObservationProxy getRMSObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getRMSObservation(IGNSSObservationProxy.getCPtr(iObj));
    IRMSObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IRMSObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IRTKStatusObservationProxy getRTKStatusObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getRTKStatusObservation(IGNSSObservationProxy.getCPtr(iObj));
    IRTKStatusObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IRTKStatusObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IRTXPositionTypeObservationProxy getRTXPositionTypeObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getRTXPositionTypeObservation(IGNSSObservationProxy.getCPtr(iObj));
    IRTXPositionTypeObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IRTXPositionTypeObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IRTXVelocityObservationProxy getRTXVelocityObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getRTXVelocityObservation(IGNSSObservationProxy.getCPtr(iObj));
    IRTXVelocityObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IRTXVelocityObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ISatellitesObservationProxy getSatellitesObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getSatellitesObservation(IGNSSObservationProxy.getCPtr(iObj));
    ISatellitesObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatellitesObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ISolutionTypeObservationProxy getSolutionTypeObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.CSharp_IGNSSObservationProxy_getSolutionTypeObservation(IGNSSObservationProxy.getCPtr(iObj));
    // Same rules as the other getters: zero gives null, and the wrapper does not own the native
    // view.
    ISolutionTypeObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new ISolutionTypeObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ITiltPrecisionObservationProxy getTiltPrecisionObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getTiltPrecisionObservation(IGNSSObservationProxy.getCPtr(iObj));
    ITiltPrecisionObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new ITiltPrecisionObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IVCVObservationProxy getVCVObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getVCVObservation(IGNSSObservationProxy.getCPtr(iObj));
    IVCVObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IVCVObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IVelocityObservationProxy getVelocityObservation(IGNSSObservationProxy iObj) {
    IntPtr cPtr = NativeGnss.IGNSSObservationProxy_getVelocityObservation(IGNSSObservationProxy.getCPtr(iObj));
    IVelocityObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IVelocityObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
