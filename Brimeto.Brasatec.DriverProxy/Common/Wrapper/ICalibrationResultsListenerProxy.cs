/*
 * Wraps a native calibration-results listener so a C# subclass can receive callbacks raised by
 * native code. The parameterless constructor creates and owns the native object, then connects one
 * static delegate; if the runtime type overrides calibrationResults, its native pointer is mapped
 * to a weak handle in a static dictionary shared by all instances. A native callback enters
 * through the static dispatcher, looks the handle up by pointer and invokes the override on the
 * live object. Dispose deletes the owned native object and drops the mapping, and equality and
 * hashing go by the native pointer.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Reflection;



public class ICalibrationResultsListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak, so registration in the dictionary does not keep the listener from being collected.
  /// </summary>
  private GCHandle swigGCHandle;

  public ICalibrationResultsListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICalibrationResultsListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationResultsListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationResultsListenerProxy(swigCPtr);
          // Only owned instances ran Dispatch, so only they have a mapping to remove; the pointer
          // is still set here.
          swigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
    public override bool Equals(object obj) {
        ICalibrationResultsListenerProxy proxy = obj as ICalibrationResultsListenerProxy;
        if (proxy == null) {
            return false;
        }
        // Two distinct wrappers around the same native pointer compare equal.
        return proxy.swigCPtr.Handle == swigCPtr.Handle;
    }

    public override int GetHashCode() {
        // Equal pointers give equal hashes, keeping this consistent with Equals.
        return (int)swigCPtr.Handle.ToInt64();
    }
   public virtual void calibrationResults(CalibrationResultsEventProxy arg0) {
    TorvaDorCommonPINVOKE.ICalibrationResultsListenerProxy_calibrationResults(swigCPtr, CalibrationResultsEventProxy.getCPtr(arg0));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public ICalibrationResultsListenerProxy() : this(TorvaDorCommonPINVOKE.new_ICalibrationResultsListenerProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    // Must follow creation of the native object, because registration is keyed by its pointer.
    Dispatch();
  }


/* ---------------------------------------------------------------
 * C# Director classes
 * --------------------------------------------------------------- */

  private void Dispatch() {
  swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Only a subclass override is registered; the delegate is connected either way.
    if (SwigDerivedClassHasMethod("calibrationResults", swigMethodTypes0)) {
      lock(swigDirectorDict) {
        // Add throws if this native pointer is already registered.
        swigDirectorDict.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    TorvaDorCommonPINVOKE.ICalibrationResultsListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void swigDirectorDisconnect() {
    lock(swigDirectorDict) {
      swigDirectorDict.Remove(swigCPtr.Handle); 
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo[] methods = GetType().GetMethods(
      System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    System.Reflection.MethodInfo methodInfo = null;
    foreach (System.Reflection.MethodInfo method in methods) {
      if (method.Name != methodName) {
        continue;
      }
      System.Reflection.ParameterInfo[] parameters = method.GetParameters();
      // Count and exact types must match, so an overload taking object would not qualify.
      if (parameters == null || parameters.Length != methodTypes.Length) {
        continue;
      }
      bool matches = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          matches = false;
          break;
        }
      }
      if (matches) {
        methodInfo = method;
        break;
      }
    }
    // The base class's own method is excluded, so only a real override counts.
    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ICalibrationResultsListenerProxy));
  }

  private static void SwigDirectorcalibrationResults(IntPtr self, IntPtr arg0) {
    GCHandle handle;
    lock(swigDirectorDict) {
      // Throws KeyNotFoundException for a pointer that was never registered or was already
      // removed.
      handle = swigDirectorDict[self];
    }
    ICalibrationResultsListenerProxy obj = (ICalibrationResultsListenerProxy)handle.Target;
    // A collected listener leaves a null target, and the callback is dropped.
    if (obj != null) {
      // The event wrapper does not own the native event, so disposing it frees nothing native.
      obj.calibrationResults(new CalibrationResultsEventProxy(arg0, false));
    }
  }

  public delegate void SwigDelegateICalibrationResultsListenerProxy_0(IntPtr self, IntPtr arg0);

  /// <summary>
  /// Held in a static field so the delegate handed to native code is never collected.
  /// </summary>
  private static SwigDelegateICalibrationResultsListenerProxy_0 swigDelegate0 = new SwigDelegateICalibrationResultsListenerProxy_0(SwigDirectorcalibrationResults);
  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(CalibrationResultsEventProxy) };
  /// <summary>
  /// Shared across all instances, so every access locks on the dictionary itself.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> swigDirectorDict = new Dictionary<IntPtr, GCHandle>();
}

}
