/*
 * Wraps a native measurement-state listener so that native code can call back into managed code.
 * The public constructor creates and owns a native object, then connects a static delegate. Native
 * calls to measurementStateChanged arrive through that delegate and are routed to the managed
 * instance found in a static registry keyed by native pointer. The registry holds weak handles.
 * Dispose removes an owned instance's registry entry after deleting its native object. Equality
 * and hashing go by native address.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class IMeasurementStateChangedListenerProxy :  IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private GCHandle swigGCHandle;

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose deletes the native
  /// object.
  /// </summary>
  internal IMeasurementStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IMeasurementStateChangedListenerProxy obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMeasurementStateChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete, so a second Dispose or the finalizer cannot
        // delete again. The pointer is zeroed even for non-owned wrappers, so later calls skip
        // this block.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AutolockCalibrationBridge.NativeMethods.CSharp_delete_IMeasurementStateChangedListenerProxy(swigCPtr);
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IMeasurementStateChangedListenerProxy) {
      IntPtr otherCPtr = ((IMeasurementStateChangedListenerProxy)obj).swigCPtr.Handle;
      // Two wrappers around the same native object compare equal, even if they are separate
      // managed instances.
      equal = (swigCPtr.Handle.ToInt64() == otherCPtr.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // On 64-bit systems the address is truncated to its low 32 bits, which is acceptable for
    // hashing.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void measurementStateChanged(MeasurementStateChangedEventProxy arg0) {
    AutolockCalibrationBridge.NativeMethods.CSharp_IMeasurementStateChangedListenerProxy_measurementStateChanged(swigCPtr, MeasurementStateChangedEventProxy.GetCPtr(arg0));
    // Errors raised on the native side are stored and rethrown here as managed exceptions.
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// The native object is created first; only after it is checked for errors is the director
  /// connected, so the registry key is a valid pointer.
  /// </summary>
  public IMeasurementStateChangedListenerProxy() : this(AutolockCalibrationBridge.NativeMethods.CSharp_new_IMeasurementStateChangedListenerProxy(), true) {
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // A weak handle keeps the registry from holding the wrapper alive. A collected wrapper leaves
    // a null Target, which the dispatcher skips.
    swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Registered only when the runtime type declares a matching method; a callback for an
    // unregistered handle is ignored.
    if (SwigDerivedClassHasMethod("measurementStateChanged", swigMethodTypes0)) {
      lock(swigInstances) {
        swigInstances.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    // The static delegate is handed to native code whether or not this instance was registered.
    AutolockCalibrationBridge.NativeMethods.CSharp_IMeasurementStateChangedListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorDisconnect() {
    lock(swigInstances) {
      swigInstances.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
    System.Reflection.MethodInfo methodInfo = null;
    for (int i = 0; i < methodInfos.Length; i++) {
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
      if (matches) {
        methodInfo = candidate;
        break;
      }
    }
    // The match must be declared by a subclass. The base class's own method does not count, so a
    // plain base instance is never registered. For example, a subclass overriding
    // measurementStateChanged(MeasurementStateChangedEventProxy) passes.
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IMeasurementStateChangedListenerProxy));

    return hasDerivedMethod;
  }

  private static void SwigDirectorMeasurementStateChanged(IntPtr proxy, IntPtr arg0) {
    GCHandle handle;
    lock(swigInstances) {
      // The lookup is done under the same lock as registration and removal. An unknown pointer
      // means no managed override, and the call ends here.
      if (!swigInstances.TryGetValue(proxy, out handle)) return;
    }
    IMeasurementStateChangedListenerProxy target = (IMeasurementStateChangedListenerProxy)handle.Target;
    if (target != null)
      target.measurementStateChanged(new MeasurementStateChangedEventProxy(arg0, false));
  }

  /// <summary>
  /// Held in a static field so the delegate passed to native code stays alive for the lifetime of
  /// the type.
  /// </summary>
  private static SwigDelegateIMeasurementStateChangedListenerProxy_0 swigDelegate0 = new SwigDelegateIMeasurementStateChangedListenerProxy_0(SwigDirectorMeasurementStateChanged);
  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(MeasurementStateChangedEventProxy) };
  private static Dictionary<IntPtr, GCHandle> swigInstances = new Dictionary<IntPtr, GCHandle>();

  public delegate void SwigDelegateIMeasurementStateChangedListenerProxy_0(IntPtr proxy, IntPtr arg0);
}
}
