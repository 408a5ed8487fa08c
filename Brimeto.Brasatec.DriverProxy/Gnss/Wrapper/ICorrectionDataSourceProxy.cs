namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

/// <summary>
/// Managed wrapper over a native correction-data source. The native object is freed only when this
/// wrapper owns it (swigCMemOwn) and is disposed or finalized.
/// </summary>
public class ICorrectionDataSourceProxy : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable while a native call that receives the handle is still
  /// running, so the finalizer cannot free the object mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; pass false when the pointer
  /// belongs to another wrapper or to the driver.
  /// </summary>
  internal ICorrectionDataSourceProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// A null wrapper maps to a zero handle, so static calls pass a null pointer to native code
  /// instead of throwing here.
  /// </summary>
  internal static HandleRef GetHandleRef(ICorrectionDataSourceProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  /// <summary>
  /// Backstop for wrappers that are never disposed; it runs the same path as an explicit Dispose.
  /// </summary>
  ~ICorrectionDataSourceProxy() {
    Dispose();
  }
  
  /// <summary>
  /// Safe to call more than once: after the first call the handle is zero and ownership is cleared,
  /// so the native delete runs at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete so that a repeated or concurrent Dispose cannot
          // free the same native object twice.
          swigCMemOwn = false;
          NativeGnss.delete_ICorrectionDataSourceProxy(swigCPtr);
        }
        
        // The handle is zeroed even for non-owning wrappers, so later calls on this object pass a
        // null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      
      // Runs on every path, so a disposed wrapper is never finalized again.
      GC.SuppressFinalize(this);
    }
  }
  
  /// <summary>
  /// Two wrappers are equal when they hold the same native address, even if they are separate
  /// managed objects; a disposed wrapper has address zero.
  /// </summary>
  public override bool Equals(object obj) {
    bool returnValue;
    ICorrectionDataSourceProxy other = obj as ICorrectionDataSourceProxy;
    
    if (other == null)
      returnValue = false;
    else
      returnValue = swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64();
    
    return returnValue;
  }
  
  public override int GetHashCode() {
    // On 64-bit the address is truncated to its low 32 bits. Equal addresses still give equal
    // hashes, but different ones may collide.
    return (int)swigCPtr.Handle.ToInt64();
  }
  
  /// <summary>
  /// The native int is cast straight to the enum; a value with no matching member still converts
  /// without error.
  /// </summary>
  public virtual CorrectionDataSourceTypeProxy getType() 
  {
    
    int returnValue = NativeGnss.ICorrectionDataSourceProxy_getType(swigCPtr);
    
    // Native errors are stored rather than thrown across the boundary, so each call must check for
    // a pending exception and rethrow it in managed code.
    if (NativeGnss.PendingException.HasPendingException) 
        throw NativeGnss.PendingException.TakePendingException();
    
    return (CorrectionDataSourceTypeProxy)returnValue;
  }

  /**
   * casts ICorrectionDataSource to ICorrectionDataSourceAdvanced
   * Success: pointer to interface casted object
   * Failure: nullptr
   * @param iObj @link{ICorrectionDataSource} input object
   * @return @link{ICorrectionDataSourceAdvanced}
   */
  public static ICorrectionDataSourceAdvancedProxy getCorrectionDataSourceAdvanced(ICorrectionDataSourceProxy iObj) 
  {
    
    // The returned view is created with cMemoryOwn false, so it never frees the native object. It
    // depends on iObj's native object staying alive and must not be used after iObj is disposed.
    IntPtr cPtr = NativeGnss.ICorrectionDataSource_getCorrectionDataSourceAdvanced(ICorrectionDataSourceProxy.GetHandleRef(iObj));
    // A zero pointer means the source is not of this kind, and the method returns null. Check the
    // result before use.
    ICorrectionDataSourceAdvancedProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceAdvancedProxy(cPtr, false);
    
    // The pending exception is checked after the wrapper is built, so a native error still throws
    // and the new wrapper is discarded.
    if (NativeGnss.PendingException.HasPendingException) 
        throw NativeGnss.PendingException.TakePendingException();
    
    return ret;
  }

  /**
   * casts ICorrectionDataSource to ICorrectionDataSourceNTRIPSettings
   * Success: pointer to interface casted object
   * Failure: nullptr
   * @param iObj @link{ICorrectionDataSource} input object
   * @return @link{ICorrectionDataSourceNTRIPSettings}
   */
  public static ICorrectionDataSourceNTRIPSettingsProxy getCorrectionDataSourceNTRIPSettings(ICorrectionDataSourceProxy iObj) 
  {
    
    // Same pattern as the other casts: a non-owning view, or null when the cast fails.
    IntPtr cPtr = NativeGnss.ICorrectionDataSource_getCorrectionDataSourceNTRIPSettings(ICorrectionDataSourceProxy.GetHandleRef(iObj));
    ICorrectionDataSourceNTRIPSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceNTRIPSettingsProxy(cPtr, false);
    
    if (NativeGnss.PendingException.HasPendingException) 
        throw NativeGnss.PendingException.TakePendingException();
    
    return ret;
  }

  /**
   * casts ICorrectionDataSource to ICorrectionDataSourceRadioRoverSettingsProxy
   * Success: pointer to interface casted object
   * Failure: nullptr
   * @param iObj @link{ICorrectionDataSource} input object
   * @return @link{ICorrectionDataSourceRadioRoverSettingsProxy}
   */
  public static ICorrectionDataSourceRadioRoverSettingsProxy getCorrectionDataSourceRadioRoverSettings(ICorrectionDataSourceProxy iObj) 
  {
    
    IntPtr cPtr = NativeGnss.ICorrectionDataSource_getCorrectionDataSourceRadioRoverSettings(ICorrectionDataSourceProxy.GetHandleRef(iObj));
    ICorrectionDataSourceRadioRoverSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceRadioRoverSettingsProxy(cPtr, false);
    
    if (NativeGnss.PendingException.HasPendingException) 
        throw NativeGnss.PendingException.TakePendingException();
    
    return ret;
  }

  /**
   * casts ICorrectionDataSource to ICorrectionDataSourceRadioBaseSettings
   * Success: pointer to interface casted object
   * Failure: nullptr
   * @param iObj @link{ICorrectionDataSource} input object
   * @return @link{ICorrectionDataSourceRadioBaseSettings}
   */
  public static ICorrectionDataSourceRadioBaseSettingsProxy getCorrectionDataSourceRadioBaseSettings(ICorrectionDataSourceProxy iObj) 
  {
    
    IntPtr cPtr = NativeGnss.ICorrectionDataSource_getCorrectionDataSourceRadioBaseSettings(ICorrectionDataSourceProxy.GetHandleRef(iObj));
    ICorrectionDataSourceRadioBaseSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceRadioBaseSettingsProxy(cPtr, false);
    
    if (NativeGnss.PendingException.HasPendingException) 
        throw NativeGnss.PendingException.TakePendingException();
    
    return ret;
  }

  /**
   * casts ICorrectionDataSource to ICorrectionDataSourceBluetoothRoverSettingsProxy
   * Success: pointer to interface casted object
   * Failure: nullptr
   * @param iObj @link{ICorrectionDataSource} input object
   * @return @link{ICorrectionDataSourceBluetoothRoverSettingsProxy}
   */
  public static ICorrectionDataSourceBluetoothRoverSettingsProxy getCorrectionDataSourceBluetoothRoverSettings(ICorrectionDataSourceProxy iObj) 
  {
    
    IntPtr cPtr = NativeGnss.ICorrectionDataSource_getCorrectionDataSourceBluetoothRoverSettings(ICorrectionDataSourceProxy.GetHandleRef(iObj));
    ICorrectionDataSourceBluetoothRoverSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceBluetoothRoverSettingsProxy(cPtr, false);
    
    if (NativeGnss.PendingException.HasPendingException) 
        throw NativeGnss.PendingException.TakePendingException();
    
    return ret;
  }

  /**
   * casts ICorrectionDataSource to ICorrectionDataSourceBluetoothBaseSettingsProxy
   * Success: pointer to interface casted object
   * Failure: nullptr
   * @param iObj @link{ICorrectionDataSource} input object
   * @return @link{ICorrectionDataSourceBluetoothBaseSettingsProxy}
   */
  public static ICorrectionDataSourceBluetoothBaseSettingsProxy getCorrectionDataSourceBluetoothBaseSettings(ICorrectionDataSourceProxy iObj) 
  {
    
    IntPtr cPtr = NativeGnss.ICorrectionDataSource_getCorrectionDataSourceBluetoothBaseSettings(ICorrectionDataSourceProxy.GetHandleRef(iObj));
    ICorrectionDataSourceBluetoothBaseSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceBluetoothBaseSettingsProxy(cPtr, false);
    
    if (NativeGnss.PendingException.HasPendingException) 
        throw NativeGnss.PendingException.TakePendingException();
    
    return ret;
  }

  /**
   * casts ICorrectionDataSource to ICorrectionDataSourceRTXViaSatelliteSettingsProxy
   * Success: pointer to interface casted object
   * Failure: nullptr
   * @param iObj @link{ICorrectionDataSource} input object
   * @return @link{ICorrectionDataSourceRTXViaSatelliteSettingsProxy}
   */
  public static ICorrectionDataSourceRTXViaSatelliteSettingsProxy getCorrectionDataSourceRTXViaSatelliteSettings(ICorrectionDataSourceProxy iObj) 
  {
    
    IntPtr cPtr = NativeGnss.ICorrectionDataSource_getCorrectionDataSourceRTXViaSatelliteSettings(ICorrectionDataSourceProxy.GetHandleRef(iObj));
    ICorrectionDataSourceRTXViaSatelliteSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceRTXViaSatelliteSettingsProxy(cPtr, false);
    
    if (NativeGnss.PendingException.HasPendingException) 
        throw NativeGnss.PendingException.TakePendingException();
    
    return ret;
  }

  /**
   * casts ICorrectionDataSource to ICorrectionDataSourceRTXViaIpSettingsProxy
   * Success: pointer to interface casted object
   * Failure: nullptr
   * @param iObj @link{ICorrectionDataSource} input object
   * @return @link{ICorrectionDataSourceRTXViaIpSettingsProxy}
   */
  public static ICorrectionDataSourceRTXViaIpSettingsProxy getCorrectionDataSourceRTXViaIpSettings(ICorrectionDataSourceProxy iObj) 
  {
    
    IntPtr cPtr = NativeGnss.ICorrectionDataSource_getCorrectionDataSourceRTXViaIpSettings(ICorrectionDataSourceProxy.GetHandleRef(iObj));
    ICorrectionDataSourceRTXViaIpSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceRTXViaIpSettingsProxy(cPtr, false);
    
    if (NativeGnss.PendingException.HasPendingException) 
        throw NativeGnss.PendingException.TakePendingException();
    
    return ret;
  }

  /**
   * casts ICorrectionDataSource to ICorrectionDataSourceBrimetoHubSettingsProxy
   * Success: pointer to interface casted object
   * Failure: nullptr
   * @param iObj @link{ICorrectionDataSource} input object
   * @return @link{ICorrectionDataSourceBrimetoHubSettingsProxy}
   */
  public static ICorrectionDataSourceBrimetoHubSettingsProxy getCorrectionDataSourceBrimetoHubSettings(ICorrectionDataSourceProxy iObj) 
  {
    
    IntPtr cPtr = NativeGnss.ICorrectionDataSource_getCorrectionDataSourceBrimetoHubSettings(ICorrectionDataSourceProxy.GetHandleRef(iObj));
    ICorrectionDataSourceBrimetoHubSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceBrimetoHubSettingsProxy(cPtr, false);
    
    if (NativeGnss.PendingException.HasPendingException) 
        throw NativeGnss.PendingException.TakePendingException();
    
    return ret;
  }

  /**
   * casts ICorrectionDataSource to ICorrectionDataSourceNTRIPWithVRSPositionSettingsProxy
   * Success: pointer to interface casted object
   * Failure: nullptr
   * @param iObj @link{ICorrectionDataSource} input object
   * @return @link{ICorrectionDataSourceNTRIPWithVRSPositionSettings}
   */
  public static ICorrectionDataSourceNTRIPWithVRSPositionSettingsProxy getCorrectionDataSourceNTRIPWithVRSPositionSettings(ICorrectionDataSourceProxy iObj) 
  {
    
    IntPtr cPtr = NativeGnss.ICorrectionDataSource_getCorrectionDataSourceNTRIPWithVRSPositionSettings(ICorrectionDataSourceProxy.GetHandleRef(iObj));
    ICorrectionDataSourceNTRIPWithVRSPositionSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceNTRIPWithVRSPositionSettingsProxy(cPtr, false);
    
    if (NativeGnss.PendingException.HasPendingException) 
        throw NativeGnss.PendingException.TakePendingException();
    
    return ret;
  }

  /**
   * casts ICorrectionDataSource to ICorrectionDataSourceGSMBaseSettingsProxy
   * Success: pointer to interface casted object
   * Failure: nullptr
   * @param iObj @link{ICorrectionDataSource} input object
   * @return @link{ICorrectionDataSourceGSMBaseSettingsProxy}
   */
  public static ICorrectionDataSourceGSMBaseSettingsProxy getCorrectionDataSourceGSMBaseSettings(ICorrectionDataSourceProxy iObj) 
  {
    
    IntPtr cPtr = NativeGnss.ICorrectionDataSource_getCorrectionDataSourceGSMBaseSettings(ICorrectionDataSourceProxy.GetHandleRef(iObj));
    ICorrectionDataSourceGSMBaseSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceGSMBaseSettingsProxy(cPtr, false);
    
    if (NativeGnss.PendingException.HasPendingException) 
        throw NativeGnss.PendingException.TakePendingException();
    
    return ret;
  }

  /**
   * casts ICorrectionDataSource to ICorrectionDataSourceGSMInternalSettingsProxy
   * Success: pointer to interface casted object
   * Failure: nullptr
   * @param iObj @link{ICorrectionDataSource} input object
   * @return @link{ICorrectionDataSourceGSMInternalSettings}
   */
  public static ICorrectionDataSourceGSMInternalSettingsProxy getCorrectionDataSourceGSMInternalSettings(ICorrectionDataSourceProxy iObj) 
  {
    
    IntPtr cPtr = NativeGnss.ICorrectionDataSource_getCorrectionDataSourceGSMInternalSettings(ICorrectionDataSourceProxy.GetHandleRef(iObj));
    ICorrectionDataSourceGSMInternalSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceGSMInternalSettingsProxy(cPtr, false);
    
    if (NativeGnss.PendingException.HasPendingException) 
        throw NativeGnss.PendingException.TakePendingException();
    
    return ret;
  }

  /**
   * casts ICorrectionDataSource to ICorrectionDataSourceSBASSettings
   * Success: pointer to interface casted object
   * Failure: nullptr
   * @param iObj @link{ICorrectionDataSource} input object
   * @return @link{ICorrectionDataSourceSBASSettings}
   */
  public static ICorrectionDataSourceSBASSettingsProxy getCorrectionDataSourceSBASSettings(ICorrectionDataSourceProxy iObj) 
  {
    
    IntPtr cPtr = NativeGnss.ICorrectionDataSource_getCorrectionDataSourceSBASSettings(ICorrectionDataSourceProxy.GetHandleRef(iObj));
    ICorrectionDataSourceSBASSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceSBASSettingsProxy(cPtr, false);
    
    if (NativeGnss.PendingException.HasPendingException) 
        throw NativeGnss.PendingException.TakePendingException();
    
    return ret;
  }

  /**
   * casts ICorrectionDataSource to ICorrectionDataSourceDirectIPSettingsProxy
   * Success: pointer to interface casted object
   * Failure: nullptr
   * @param iObj @link{ICorrectionDataSource} input object
   * @return @link{ICorrectionDataSourceDirectIPSettings}
   */
  public static ICorrectionDataSourceDirectIPSettingsProxy getCorrectionDataSourceDirectIPSettings(ICorrectionDataSourceProxy iObj) 
  {
    
    IntPtr cPtr = NativeGnss.ICorrectionDataSource_getCorrectionDataSourceDirectIPSettings(ICorrectionDataSourceProxy.GetHandleRef(iObj));
    ICorrectionDataSourceDirectIPSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceDirectIPSettingsProxy(cPtr, false);
    
    if (NativeGnss.PendingException.HasPendingException) 
        throw NativeGnss.PendingException.TakePendingException();
    
    return ret;
  }

  /**
   * casts ICorrectionDataSource to ICorrectionDataSourceDirectIPBaseSettings
   * Success: pointer to interface casted object
   * Failure: nullptr
   * @param iObj @link{ICorrectionDataSource} input object
   * @return @link{ICorrectionDataSourceDirectIPBaseSettings}
   */
  public static ICorrectionDataSourceDirectIPBaseSettingsProxy getCorrectionDataSourceDirectIPBaseSettings(ICorrectionDataSourceProxy iObj) 
  {
    
    IntPtr cPtr = NativeGnss.ICorrectionDataSource_getCorrectionDataSourceDirectIPBaseSettings(ICorrectionDataSourceProxy.GetHandleRef(iObj));
    ICorrectionDataSourceDirectIPBaseSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceDirectIPBaseSettingsProxy(cPtr, false);
    
    if (NativeGnss.PendingException.HasPendingException) 
        throw NativeGnss.PendingException.TakePendingException();
    
    return ret;
  }

  /**
   * casts ICorrectionDataSource to ICorrectionDataSourceTCPSettingsProxy
   * Success: pointer to interface casted object
   * Failure: nullptr
   * @param iObj @link{ICorrectionDataSource} input object
   * @return @link{ICorrectionDataSourceTCPSettings}
   */
  public static ICorrectionDataSourceTCPSettingsProxy getCorrectionDataSourceTCPSettings(ICorrectionDataSourceProxy iObj) 
  {
    
    IntPtr cPtr = NativeGnss.ICorrectionDataSource_getCorrectionDataSourceTCPSettings(ICorrectionDataSourceProxy.GetHandleRef(iObj));
    ICorrectionDataSourceTCPSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceTCPSettingsProxy(cPtr, false);
    
    if (NativeGnss.PendingException.HasPendingException) 
        throw NativeGnss.PendingException.TakePendingException();
    
    return ret;
  }

  /**
   * casts ICorrectionDataSource to ICorrectionDataSourceBaseSettings
   * Success: pointer to interface casted object
   * Failure: nullptr
   * @param iObj @link{ICorrectionDataSource} input object
   * @return @link{ICorrectionDataSourceBaseSettings}
   */
  public static ICorrectionDataSourceBaseSettingsProxy getCorrectionDataSourceBaseSettings(ICorrectionDataSourceProxy iObj) 
  {
    
    IntPtr cPtr = NativeGnss.ICorrectionDataSource_getCorrectionDataSourceBaseSettings(ICorrectionDataSourceProxy.GetHandleRef(iObj));
    ICorrectionDataSourceBaseSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceBaseSettingsProxy(cPtr, false);
    
    if (NativeGnss.PendingException.HasPendingException) 
        throw NativeGnss.PendingException.TakePendingException();
    
    return ret;
  }

}

}
