/*
 * Wraps a native calibration-progress listener behind a managed handle and lets managed subclasses
 * receive progress callbacks from native code. The parameterless constructor creates and owns the
 * native object, then hands it a static delegate. If the runtime type declares its own
 * onCalibrationProgressUpdate, it also stores a weak handle to this wrapper in a static table
 * keyed by the native pointer. A native callback goes through that delegate, looks up the wrapper
 * and calls its override. Dispose deletes an owned native object and removes its table entry.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class ICalibrationProgressListenerProxy : IDisposable {
  /// <summary>
  /// The native pointer is paired with this wrapper so the wrapper stays reachable during each
  /// native call; it is zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// It is cleared before the native delete so that a second Dispose, or the finalizer, skips the
  /// delete.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// A weak handle, so the static table never keeps a wrapper alive.
  /// </summary>
  private GCHandle swigSelfHandle;

  public ICalibrationProgressListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICalibrationProgressListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationProgressListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A wrapper built with cMemoryOwn false skips deletion here but still has its pointer zeroed
      // below.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_ICalibrationProgressListenerProxy(swigCPtr);
        // This must run before the pointer is zeroed, because the table key is swigCPtr.Handle.
        SwigDirectorDisconnect();
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    if (obj == null)
      return false;
    ICalibrationProgressListenerProxy p = obj as ICalibrationProgressListenerProxy;
    if (p == null)
      return false;
    IntPtr ptr = p.swigCPtr.Handle;
    return (ptr.ToInt64() == swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    // Wrappers of the same native address are equal and hash alike; the hash keeps only the low 32
    // bits of the address.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void onCalibrationProgressUpdate(CalibrationProgressProxy calibrationProgress) {
    TorvaDorCommonPINVOKE.ICalibrationProgressListenerProxy_onCalibrationProgressUpdate(swigCPtr, CalibrationProgressProxy.getCPtr(calibrationProgress));
    // Native errors are recorded as a pending exception and rethrown here after the call returns.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The pending-exception check runs before connecting, so a failed native creation is never
  /// registered.
  /// </summary>
  public ICalibrationProgressListenerProxy() : this(TorvaDorCommonPINVOKE.new_ICalibrationProgressListenerProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    swigSelfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // A wrapper of the base type gets no table entry, because the lookup finds the method only on
    // the base type.
    if (SwigDerivedClassHasMethod("onCalibrationProgressUpdate", swigMethodTypes0)) {
      lock(swigDirectorInstances) {
        swigDirectorInstances.Add(swigCPtr.Handle, swigSelfHandle);
      }
    }
    // The delegate is static, so it stays referenced while native code may still call it.
    TorvaDorCommonPINVOKE.ICalibrationProgressListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorDisconnect() {
    lock(swigDirectorInstances) {
      swigDirectorInstances.Remove(swigCPtr.Handle);
    }
  }

  public delegate void SwigDelegateICalibrationProgressListenerProxy_0(IntPtr jarg1, IntPtr jarg2);

  static SwigDelegateICalibrationProgressListenerProxy_0 swigDelegate0 = new SwigDelegateICalibrationProgressListenerProxy_0(SwigDirectorMethodonCalibrationProgressUpdate);

  static Type[] swigMethodTypes0 = new Type[] { typeof(CalibrationProgressProxy) };

  static Dictionary<IntPtr, GCHandle> swigDirectorInstances = new Dictionary<IntPtr, GCHandle>();

  /// <summary>
  /// This searches public and non-public instance methods of the runtime type for the name with
  /// exactly these parameter types. For a subclass that overrides
  /// onCalibrationProgressUpdate(CalibrationProgressProxy), the match is declared by the subclass
  /// and the result is true; on the base type it is false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methodInfos = GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
    System.Reflection.MethodInfo methodInfo = null;
    for (int i = 0; i < methodInfos.Length && methodInfo == null; i++) {
      System.Reflection.MethodInfo candidate = methodInfos[i];
      if (candidate.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
      if (parameters == null || parameters.Length != methodTypes.Length)
        continue;
      bool matches = true;
      for (int j = 0; j < parameters.Length; j++) {
        if (parameters[j].ParameterType != methodTypes[j]) {
          matches = false;
          break;
        }
      }
      if (matches)
        methodInfo = candidate;
    }
    // True only when the matching method is declared by a subclass.
    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ICalibrationProgressListenerProxy));
  }

  static void SwigDirectorMethodonCalibrationProgressUpdate(IntPtr jself, IntPtr jarg1) {
    GCHandle handle;
    lock(swigDirectorInstances) {
      // The jself value is the native pointer used as the key; the indexer throws if that pointer
      // was never registered.
      handle = swigDirectorInstances[jself];
    }
    ICalibrationProgressListenerProxy obj = (ICalibrationProgressListenerProxy)handle.Target;
    // The Target is null once the wrapper has been collected, and then the call is skipped. The
    // progress wrapper does not own its native object, so disposing it deletes nothing.
    if (obj != null)
      obj.onCalibrationProgressUpdate(new CalibrationProgressProxy(jarg1, false));
  }

} // class ICalibrationProgressListenerProxy

}
