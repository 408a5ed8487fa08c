/*
 * Wraps a native calibration-step-changed listener and lets managed subclasses receive its
 * callbacks. The parameterless constructor creates a native object that this wrapper owns, then
 * connects it. Connecting stores a weak handle to this instance in a static map keyed by native
 * pointer, but only when a subclass overrides calibrationStepChanged, and passes a static delegate
 * to native code. When native code calls back, the static handler finds the instance by pointer
 * and calls its virtual method. Dispose deletes the native object only when owned, and it removes
 * the map entry.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ICalibrationStepChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Weak, so the static map does not keep this wrapper alive; a collected wrapper leaves a handle
  /// whose Target is null.
  /// </summary>
  private GCHandle gch;

  public ICalibrationStepChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICalibrationStepChangedListenerProxy obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationStepChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Dispose runs its body once: after the first run the handle is zero, so a later call or the
      // finalizer skips deletion.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationStepChangedListenerProxy(swigCPtr);
          // Runs while swigCPtr still holds the pointer, because the map is keyed by it; the
          // handle is cleared only afterwards.
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      // Two distinct managed wrappers over the same native object compare equal, and subclasses
      // count as matches.
      if (obj is ICalibrationStepChangedListenerProxy) {
        IntPtr otherCPtr = ((ICalibrationStepChangedListenerProxy)obj).swigCPtr.Handle;
        if (otherCPtr == swigCPtr.Handle)
          equal = true;
      }
      return equal;
  }

  public override int GetHashCode() {
      // Matches Equals by hashing the pointer; in the default unchecked context a 64-bit pointer
      // keeps only its low 32 bits.
      return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual void calibrationStepChanged(CalibrationStepChangedEventProxy arg0) {
    TorvaDorCommonPINVOKE.ICalibrationStepChangedListenerProxy_calibrationStepChanged(swigCPtr, CalibrationStepChangedEventProxy.getCPtr(arg0));
    // Errors raised natively are held as pending and rethrown here once the call returns.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public ICalibrationStepChangedListenerProxy() : this(TorvaDorCommonPINVOKE.new_ICalibrationStepChangedListenerProxy(), true) {
    // Checked before connecting, so a failed native construction never registers the instance.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    gch = GCHandle.Alloc(this, GCHandleType.Weak);

    // Without an override no map entry is added, so callbacks cannot be dispatched to this
    // instance.
    if (SwigDerivedClassHasMethod("calibrationStepChanged", swigMethodTypes0)) {
      lock (swigDirectors) {
        swigDirectors.Add(swigCPtr.Handle, gch);
      }
    }

    TorvaDorCommonPINVOKE.ICalibrationStepChangedListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorDisconnect() {
    lock (swigDirectors) {
      swigDirectors.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Searches public and non-public instance methods of the runtime type for the first one with
    // this name and exactly these parameter types.
    System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(
      System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

    System.Reflection.MethodInfo methodInfo = null;
    foreach (System.Reflection.MethodInfo candidate in methodInfos) {
      if (candidate.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
      if (parameters == null || parameters.Length != methodTypes.Length)
        continue;
      bool matches = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          matches = false;
          break;
        }
      }
      if (matches) {
        methodInfo = candidate;
        break;
      }
    }

    // The declaring type must be a subclass of this class, which rules out the base class itself
    // and matches declared elsewhere.
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ICalibrationStepChangedListenerProxy));

    return hasDerivedMethod;
  }

  private static void SwigDirectorcalibrationStepChanged(IntPtr cPtr, IntPtr inStep) {
    ICalibrationStepChangedListenerProxy obj;
    lock (swigDirectors) {
      // Target is null once the wrapper has been collected; the callback is then dropped.
      obj = (ICalibrationStepChangedListenerProxy)swigDirectors[cPtr].Target;
    }
    if (obj != null)
      obj.calibrationStepChanged(new CalibrationStepChangedEventProxy(inStep, false));;
  }

  /// <summary>
  /// Held in a static field so the delegate stays alive for as long as native code may call through
  /// it.
  /// </summary>
  private static SwigDelegateICalibrationStepChangedListenerProxy_0 swigDelegate0 = new SwigDelegateICalibrationStepChangedListenerProxy_0(SwigDirectorcalibrationStepChanged);
  private static Type[] swigMethodTypes0 = new Type[] { typeof(CalibrationStepChangedEventProxy) };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDirectors = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();

  public delegate void SwigDelegateICalibrationStepChangedListenerProxy_0(IntPtr cPtr, IntPtr inStep);
}

}
