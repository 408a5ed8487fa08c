namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

/// <summary>
/// The IDatumRtcmParameters provides access to parameters mandatory for RTCM Datum transformation.
/// Moving the CS2K-Database to a reference station or roving receiver that is different from the base
/// for which the RTCM transformation message is computed may not thrustworthy due to various reasons.
///
/// This class provides the getter for various parameters that describe the base station and the
/// transformation.
///
/// The base station for which the transformation was computed can be receixed with
/// NetworkBase::getBaseStationPosition(double& latDegrees, double& lonDegrees, double& height);
/// but only in post-process. If the base station/reference station includes RTCM data and expects
/// the conversion of this data, this is not possible, yet.
/// </summary>
public class IDatumRtcmParametersProxy : IDisposable {
  /// <summary>
  /// Holds the native object address. It is replaced by a zero handle once disposed, so later calls
  /// pass a null pointer to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, this wrapper deletes the native object on Dispose. Wrappers made with cMemoryOwn
  /// false leave its lifetime to the native code.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose frees the native object. Passing true for a pointer the
  /// native side also frees would delete it twice.
  /// </summary>
  internal IDatumRtcmParametersProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so a native call receives a null pointer instead of
  /// throwing in managed code.
  /// </summary>
  internal static HandleRef GetCPtr(IDatumRtcmParametersProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same path as Dispose, so an owned native object is still deleted if the
  /// caller never disposes.
  /// </summary>
  ~IDatumRtcmParametersProxy() {
    Dispose();
  }

  public virtual void Dispose() {
      // Locking serialises Dispose against the finalizer and other threads, so the native delete
      // runs at most once.
      lock(this) {
        // A zero handle means this wrapper is already disposed, so a second Dispose only
        // suppresses finalization.
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The ownership flag is cleared before the native delete, so a re-entrant or repeated
            // Dispose cannot delete again.
            swigCMemOwn = false;
            NativeGnss.CSharp_delete_IDatumRtcmParameters(swigCPtr);
          }
          // The handle is zeroed even for non-owning wrappers, which stops further use of a
          // pointer this wrapper never controlled.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Suppression runs on every call, including repeated ones, so the finalizer never runs
        // after an explicit Dispose.
        GC.SuppressFinalize(this);
      }
  }

  /// <summary>
  /// Equality is identity of the native object. Two wrappers around the same pointer are equal even
  /// when only one owns it. Two disposed wrappers are also equal, since both handles are zero.
  /// </summary>
  public override bool Equals(object obj) {
      bool r;
      if (!(obj is IDatumRtcmParametersProxy)) {
          r = false;
      } else {
          IntPtr mk = swigCPtr.Handle;
          IntPtr ml = ((IDatumRtcmParametersProxy)obj).swigCPtr.Handle;
          // Comparing as Int64 works for both 32-bit and 64-bit pointers.
          r = (mk.ToInt64() == ml.ToInt64()); 
      }
      return r;
  }

  public override int GetHashCode(){
      // On 64-bit processes the address is truncated to its low 32 bits. Equal pointers still give
      // equal hashes, which is all Equals requires.
      return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Returns the RTCM message number for which the datum transformation parameters are valid.
  /// </summary>
  /// <returns>
  /// RTCM message number RTCM-3 message number: 1021; RTCM-2 message number: 5
  /// </returns>
  public virtual int getMessageNumber() {
    // Every native getter can leave an error pending instead of throwing across the boundary. The
    // check right after the call turns it into a managed exception before the value is used.
    int temp = NativeGnss.CSharp_IDatumRtcmParameters_getMessageNumber(swigCPtr);
    // The pending exception is taken, which clears it, so it cannot resurface on a later unrelated
    // call.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the source coordinate system name record counter for which the datum transformation
  /// parameters are valid. A source coordinate system name record describes the source coordinate
  /// system of a transformation, the source reference origin, the Ellipsoid of the source coordinate
  /// system and the map projection of the source coordinate system.
  /// </summary>
  /// <returns>
  /// SSourceNameCounter
  /// </returns>
  public virtual int getSourceNameCounter() {
    int temp = NativeGnss.CSharp_IDatumRtcmParameters_getSourceNameCounter(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the source coordinate system name for which the datum transformation parameters are
  /// valid.
  /// </summary>
  /// <returns>
  /// SSourceName
  /// </returns>
  public virtual string getSourceName() {
    // The string is produced by the native marshalling, and its contents for an unset name are
    // decided there.
    string ret = NativeGnss.CSharp_IDatumRtcmParameters_getSourceName(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns the source coordinate system key for which the datum transformation parameters are
  /// valid.
  /// </summary>
  /// <returns>
  /// SSourceKey
  /// </returns>
  public virtual string getSourceKey() {
    string ret = NativeGnss.CSharp_IDatumRtcmParameters_getSourceKey(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns the target coordinate system name record counter for which the datum transformation
  /// parameters are valid. A target coordinate system name record describes the target coordinate
  /// system of a transformation, the target reference origin, the Ellipsoid of the target coordinate
  /// system and the map projection of the target coordinate system.
  /// </summary>
  /// <returns>
  /// STargetNameCounter
  /// </returns>
  public virtual int getTargetNameCounter() {
    int temp = NativeGnss.CSharp_IDatumRtcmParameters_getTargetNameCounter(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the target coordinate system name for which the datum transformation parameters are
  /// valid.
  /// </summary>
  /// <returns>
  /// STargetName
  /// </returns>
  public virtual string getTargetName() {
    string ret = NativeGnss.CSharp_IDatumRtcmParameters_getTargetName(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns the target coordinate system key for which the datum transformation parameters are
  /// valid.
  /// </summary>
  /// <returns>
  /// STargetKey
  /// </returns>
  public virtual string getTargetKey() {
    string ret = NativeGnss.CSharp_IDatumRtcmParameters_getTargetKey(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns the method system id counter, which indentifies the datum transformation method, for which
  /// the datum transformation parameters are valid.
  /// </summary>
  /// <returns>
  /// MethodSystemIDNumber
  /// </returns>
  public virtual int getSystemIDNumber() {
    int temp = NativeGnss.CSharp_IDatumRtcmParameters_getSystemIDNumber(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the number of transformations on which the datum transformation (e.g. concatenated
  /// transformations) is based on.
  /// </summary>
  /// <returns>
  /// nInvolvedTransformationMessages returns a number
  /// </returns>
  public virtual int getInvolvedTransformationMessages() {
    int temp = NativeGnss.CSharp_IDatumRtcmParameters_getInvolvedTransformationMessages(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the plate number indicated in the datum computation.
  /// </summary>
  /// <returns>
  /// iPlateNumber plate number
  /// </returns>
  public virtual int getPlateNumber() {
    int temp = NativeGnss.CSharp_IDatumRtcmParameters_getPlateNumber(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the hardware/firmware computation indicator specified in the computation of the datum
  /// transformation.
  /// </summary>
  /// <returns>
  /// RtcmDatumCalculationIndicator
  /// </returns>
  public virtual RtcmDatumCalculationTypeProxy getComputationIndicator() {
    // The native int is cast straight to the enum without a range check. An unknown native value
    // becomes an undefined enum value rather than an error.
    int temp = NativeGnss.CSharp_IDatumRtcmParameters_getComputationIndicator(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (RtcmDatumCalculationTypeProxy)temp;
  }

  /// <summary>
  /// Returns the height indication type of the 3D datum transformation.
  /// </summary>
  /// <returns>
  /// RtcmHeightIndicationType
  /// </returns>
  public virtual RtcmHeightIndicationTypeProxy getHeightIndicator() {
    // The same unchecked cast applies here: values outside the enum pass through as undefined
    // members.
    int temp = NativeGnss.CSharp_IDatumRtcmParameters_getHeightIndicator(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (RtcmHeightIndicationTypeProxy)temp;
  }

  /// <summary>
  /// Returns the zonal reference origin latitude position component for which the datum transformation
  /// parameters are valid.
  /// </summary>
  /// <returns>
  /// the latitude in  degree
  /// </returns>
  public virtual double getValidAreaLatOrigin() {
    // The valid-area origin and extents are in degrees, so the covered area is origin plus extent
    // in each axis, as the native side defines it.
    double temp = NativeGnss.CSharp_IDatumRtcmParameters_getValidAreaLatOrigin(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the zonal reference origin longitude position component for which the datum transformation
  /// parameters are valid.
  /// </summary>
  /// <returns>
  /// the longitude in  degree
  /// </returns>
  public virtual double getValidAreaLongOrigin() {
    double temp = NativeGnss.CSharp_IDatumRtcmParameters_getValidAreaLongOrigin(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the zonal reference extent for latitude for which the datum transformation
  /// parameters are valid.
  /// </summary>
  /// <returns>
  /// the extent in  degree
  /// </returns>
  public virtual double getValidAreaLatExtents() {
    double temp = NativeGnss.CSharp_IDatumRtcmParameters_getValidAreaLatExtents(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the zonal reference extent for longitude for which the datum transformation
  /// parameters are valid.
  /// </summary>
  /// <returns>
  /// the extent in  degree
  /// </returns>
  public virtual double getValidAreaLongExtents() {
    double temp = NativeGnss.CSharp_IDatumRtcmParameters_getValidAreaLongExtents(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the DX transformation parameter for which the datum transformation
  /// parameters are valid.
  /// </summary>
  /// <returns>
  /// the parameter in  m
  /// </returns>
  public virtual double getDX() {
    double temp = NativeGnss.CSharp_IDatumRtcmParameters_getDX(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the DY transformation parameter for which the datum transformation
  /// parameters are valid.
  /// </summary>
  /// <returns>
  /// the parameter in  m
  /// </returns>
  public virtual double getDY() {
    double temp = NativeGnss.CSharp_IDatumRtcmParameters_getDY(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the DZ transformation parameter for which the datum transformation
  /// parameters are valid.
  /// </summary>
  /// <returns>
  /// the parameter in  m
  /// </returns>
  public virtual double getDZ() {
    double temp = NativeGnss.CSharp_IDatumRtcmParameters_getDZ(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the RX transformation parameter for which the datum transformation
  /// parameters are valid.
  /// </summary>
  /// <returns>
  /// the parameter in  arc second
  /// </returns>
  public virtual double getRX() {
    double temp = NativeGnss.CSharp_IDatumRtcmParameters_getRX(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the RY transformation parameter for which the datum transformation
  /// parameters are valid.
  /// </summary>
  /// <returns>
  /// the parameter in  arc second
  /// </returns>
  public virtual double getRY() {
    double temp = NativeGnss.CSharp_IDatumRtcmParameters_getRY(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the RZ transformation parameter for which the datum transformation
  /// parameters are valid.
  /// </summary>
  /// <returns>
  /// the parameter in  arc second
  /// </returns>
  public virtual double getRZ() {
    double temp = NativeGnss.CSharp_IDatumRtcmParameters_getRZ(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the SF transformation parameter for which the datum transformation
  /// parameters are valid.
  /// </summary>
  /// <returns>
  /// the parameter in  10^-6 -least significant bit
  /// </returns>
  public virtual double getSF() {
    // The scale factor is returned in the native units described above. The wrapper does no
    // conversion to a pure ratio.
    double temp = NativeGnss.CSharp_IDatumRtcmParameters_getSF(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the Molodensky-Badekas  transformation parameter for which the datum transformation
  /// parameters are valid.
  /// </summary>
  /// <returns>
  /// the parameter in  m
  /// </returns>
  public virtual double getMoloBadekasX() {
    double temp = NativeGnss.CSharp_IDatumRtcmParameters_getMoloBadekasX(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the Molodensky-Badekas  transformation parameter for which the datum transformation
  /// parameters are valid.
  /// </summary>
  /// <returns>
  /// the parameter in  m
  /// </returns>
  public virtual double getMoloBadekasY() {
    double temp = NativeGnss.CSharp_IDatumRtcmParameters_getMoloBadekasY(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the Molodensky-Badekas  transformation parameter for which the datum transformation
  /// parameters are valid.
  /// </summary>
  /// <returns>
  /// the parameter in  m
  /// </returns>
  public virtual double getMoloBadekasZ() {
    double temp = NativeGnss.CSharp_IDatumRtcmParameters_getMoloBadekasZ(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the source coordinate system semi major axis of ellipsoid for which the datum transformation
  /// parameters are valid.
  /// </summary>
  /// <returns>
  /// the source semi major axis of ellipsoid in  m
  /// </returns>
  public virtual double getSourceSemiMajorAxis() {
    double temp = NativeGnss.CSharp_IDatumRtcmParameters_getSourceSemiMajorAxis(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the source coordinate system semi minor axis of ellipsoid for which the datum transformation
  /// parameters are valid.
  /// </summary>
  /// <returns>
  /// the source semi minor axis of ellipsoid in  m
  /// </returns>
  public virtual double getSourceSemiMinorAxis() {
    double temp = NativeGnss.CSharp_IDatumRtcmParameters_getSourceSemiMinorAxis(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the target coordinate system semi major axis of ellipsoid for which the datum transformation
  /// parameters are valid.
  /// </summary>
  /// <returns>
  /// the target semi major axis of ellipsoid in  m
  /// </returns>
  public virtual double getTargetSemiMajorAxis() {
    double temp = NativeGnss.CSharp_IDatumRtcmParameters_getTargetSemiMajorAxis(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the target coordinate system semi minor axis of ellipsoid for which the datum transformation
  /// parameters are valid.
  /// </summary>
  /// <returns>
  /// the target semi minor axis of ellipsoid in  m
  /// </returns>
  public virtual double getTargetSemiMinorAxis() {
    double temp = NativeGnss.CSharp_IDatumRtcmParameters_getTargetSemiMinorAxis(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the horizontal 7P quality indicator for which the datum transformation
  /// parameters are valid.
  /// </summary>
  /// <returns>
  /// the indicator as number
  /// </returns>
  public virtual int getHorz7PQualityIndicator() {
    int temp = NativeGnss.CSharp_IDatumRtcmParameters_getHorz7PQualityIndicator(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

  /// <summary>
  /// Returns the vertical 7P quality indicator for which the datum transformation
  /// parameters are valid.
  /// </summary>
  /// <returns>
  /// the indicator as number
  /// </returns>
  public virtual int getVert7PQualityIndicator() {
    int temp = NativeGnss.CSharp_IDatumRtcmParameters_getVert7PQualityIndicator(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return temp;
  }

}

}
