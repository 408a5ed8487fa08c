/*
 * Wraps a native calibration-state listener behind a pointer handle so C# code can call it, and
 * lets a C# subclass receive the native callbacks. The parameterless constructor creates and owns
 * a native object, then SwigDirectorConnect hands native code a static delegate and records the
 * native pointer in a static dictionary. When native code fires the callback,
 * SwigDirectorcalibrationStateChanged looks the pointer up and calls the overridden
 * calibrationStateChanged on the live wrapper. Dispose deletes an owned native object and removes
 * its dictionary entry.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Reflection;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
 [SuppressMessage("Microsoft.Usage", "CA1806")]
 [SuppressMessage("Microsoft.Usage", "CA2209")]
 [SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes")]
public class ICalibrationStateChangedListenerProxy : IDisposable {
  /// <summary>
  /// Native object pointer; HandleRef keeps this wrapper reachable while a native call that uses it
  /// is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before deletion so a
  /// second Dispose cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;
  private GCHandle swigGCHandle;

  public ICalibrationStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer instead of an
  /// exception.
  /// </summary>
  public static HandleRef getCPtr(ICalibrationStateChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationStateChangedListenerProxy() {
    Dispose();
  }

  /// <summary>
  /// Only an owning wrapper deletes the native object, but every path zeroes the handle, so later
  /// calls skip the whole block.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationStateChangedListenerProxy(swigCPtr);
          // Must run before the handle is zeroed, because it removes the dictionary entry keyed by
          // the old pointer.
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Two wrappers are equal when they point at the same native object, even if they are distinct C#
  /// instances.
  /// </summary>
  public override bool Equals(object obj) {
    bool equals = false;
    if(obj is ICalibrationStateChangedListenerProxy) {
      IntPtr otherPointer = ((ICalibrationStateChangedListenerProxy)obj).swigCPtr.Handle;
      equals = (otherPointer.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equals;
  }

  public override int GetHashCode() {
    // Keeps only the low 32 bits of the address; equal pointers still give equal hashes.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void calibrationStateChanged(CalibrationStateChangedEventProxy arg0) {
    TorvaDorCommonPINVOKE.ICalibrationStateChangedListenerProxy_calibrationStateChanged(swigCPtr, CalibrationStateChangedEventProxy.getCPtr(arg0));
    // Any exception the native side raised is rethrown here as a C# exception.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public ICalibrationStateChangedListenerProxy() : this(TorvaDorCommonPINVOKE.new_ICalibrationStateChangedListenerProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // A weak handle, so the dictionary entry does not keep the wrapper alive.
    swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // The wrapper is registered for callbacks only when a subclass overrides
    // calibrationStateChanged(CalibrationStateChangedEventProxy).
    if (SwigDerivedClassHasMethod("calibrationStateChanged", swigMethodTypes0))
         {
      lock(swigDerivedClassHandles)
        swigDerivedClassHandles.Add(swigCPtr.Handle, swigGCHandle);
    }
    TorvaDorCommonPINVOKE.ICalibrationStateChangedListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorDisconnect() {
    lock(swigDerivedClassHandles)
      swigDerivedClassHandles.Remove(swigCPtr.Handle);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = this.GetType().GetMethod(methodName,
      BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
      null, CallingConventions.Any, methodTypes, null);
    // IsSubclassOf is false for the same type, so the base class's own method does not count as an
    // override.
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ICalibrationStateChangedListenerProxy));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Held in a static field so the delegate given to native code is never garbage-collected.
  /// </summary>
  private static CalibrationStateChangedDelegate swigDelegate0 = new CalibrationStateChangedDelegate(SwigDirectorcalibrationStateChanged);
  private static Type[] swigMethodTypes0 = new Type[] { typeof(CalibrationStateChangedEventProxy) };

  [UnmanagedFunctionPointer(CallingConvention.StdCall)]
  public delegate void CalibrationStateChangedDelegate(IntPtr cPtr, IntPtr arg0);

  private static Dictionary<IntPtr, GCHandle> swigDerivedClassHandles = new Dictionary<IntPtr, GCHandle>();

  private static void SwigDirectorcalibrationStateChanged(IntPtr cPtr, IntPtr arg0) {
    GCHandle gch;
    lock(swigDerivedClassHandles) {
      // The native pointer passed to the callback is the key stored by SwigDirectorConnect.
      gch = swigDerivedClassHandles[cPtr];
    }
    ICalibrationStateChangedListenerProxy cppObj = (ICalibrationStateChangedListenerProxy)gch.Target;
    // A collected wrapper leaves a null Target, and the call is skipped; the event wrapper does
    // not own its native object.
    if (cppObj != null)
      cppObj.calibrationStateChanged(new CalibrationStateChangedEventProxy(arg0, false));
  }
}
}
