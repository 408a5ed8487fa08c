/*
 * Lets managed code receive NMEA output from the native GNSS driver by subclassing this listener
 * and overriding onNmeaOutput. The constructor creates and owns the native object and allocates a
 * weak GC handle. It registers that handle in a static map keyed by native pointer only when a
 * derived type declares onNmeaOutput(NmeaOutputProxy), then passes the native side a static
 * delegate. Native calls through that delegate find the instance and invoke its override with a
 * non-owning NmeaOutputProxy. Dispose deletes the native object and drops the map entry.
 */
using App.ElectronicBubble;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
public class INmeaOutputListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set only for wrappers that created their native object. Cleared before deletion so a repeated
  /// Dispose does nothing.
  /// </summary>
  protected bool swigCMemOwn;

  internal INmeaOutputListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(INmeaOutputListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INmeaOutputListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_INmeaOutputListenerProxy(swigCPtr);
          // Removes the map entry while swigCPtr still holds the key; the pointer is zeroed
          // afterwards.
          swigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    if (obj == null)
        return false;
    return (obj as INmeaOutputListenerProxy)?.swigCPtr.Handle == swigCPtr.Handle;
  }

  public override int GetHashCode() {
    // Truncates the pointer to 32 bits, consistent with Equals comparing handles.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void onNmeaOutput(NmeaOutputProxy nmeaOuput) {
    NativeGnss.INmeaOutputListenerProxy_onNmeaOutput(swigCPtr, NmeaOutputProxy.GetNativeHandle(nmeaOuput));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public INmeaOutputListenerProxy() : this(NativeGnss.new_INmeaOutputListenerProxy(), true) {
    // Checked before connecting, so a failed creation never registers in the map.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  static NmeaOutputCallback swigDelegate0 = new NmeaOutputCallback(SwigDirectoronNmeaOutput);

  /// <summary>
  /// The exact parameter list an override must have to be treated as a handler.
  /// </summary>
  static Type[] swigMethodTypes0 = new Type[] { typeof(NmeaOutputProxy) };
  static Dictionary<System.IntPtr, GCHandle> swigSelfToGCHandleMap = new Dictionary<System.IntPtr, GCHandle>();
  GCHandle swigGCHandle;

  private void SwigDirectorConnect() {
    INmeaOutputListenerProxy self = this;
    swigGCHandle = GCHandle.Alloc(self, GCHandleType.Weak);
    // A plain instance of this class has no override, so it gets no map entry, and the dispatcher
    // ignores native callbacks for it.
    if (SwigDerivedClassHasMethod("onNmeaOutput", swigMethodTypes0)) {
      lock (swigSelfToGCHandleMap) {
        // Dictionary.Add throws ArgumentException if the same native pointer is already
        // registered.
        swigSelfToGCHandleMap.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    NativeGnss.INmeaOutputListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void swigDirectorDisconnect() {
    lock (swigSelfToGCHandleMap) {
      swigSelfToGCHandleMap.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Includes inherited public and non-public instance methods. For an overridden virtual method,
    // only the most derived override is listed.
    MethodInfo[] methodInfos = GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
    MethodInfo methodInfo = null;
    int i;
    for (i = 0; i < methodInfos.Length; i++) {
      if (methodInfos[i].Name == methodName) {
        ParameterInfo[] parameters = methodInfos[i].GetParameters();
        if (parameters != null && parameters.Length == methodTypes.Length) {
          bool parameterTypesAreSame = true;
          int j;
          for (j = 0; j < parameters.Length; j++) {
            // Types must match exactly, so an overload taking any other parameter type is skipped.
            if (parameters[j].ParameterType != methodTypes[j]) {
              parameterTypesAreSame = false;
              break;
            }
          }
          // Example: a subclass declaring onNmeaOutput(NmeaOutputProxy) matches here, its
          // DeclaringType is the subclass, and the result is true. For this class alone,
          // DeclaringType is INmeaOutputListenerProxy, and the result is false.
          if (parameterTypesAreSame) {
            methodInfo = methodInfos[i];
            break;
          }
        }
      }
    }
    // Requires a declaring type that derives from this class; this class's own method, or a
    // matching method name on an unrelated type, is not enough.
    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(INmeaOutputListenerProxy));
  }

  private static void SwigDirectoronNmeaOutput(IntPtr swigCPtr, IntPtr nmeaOuputObj) {
    // The map lock is held only for the lookup, so a long listener blocks no other callbacks or
    // disposals.
    GCHandle handle;
    lock (swigSelfToGCHandleMap) {
      // A native pointer with no registered subclass instance, for example after Dispose, is
      // ignored.
      if (!swigSelfToGCHandleMap.TryGetValue(swigCPtr, out handle)) return;
    }
    INmeaOutputListenerProxy target = handle.Target as INmeaOutputListenerProxy;
    // Target is null once the weakly held listener has been collected; the output is then dropped.
    if (target != null) target.onNmeaOutput(new NmeaOutputProxy(nmeaOuputObj, false));
  }

  /// <summary>
  /// The signature native code uses to call back: the listener's native pointer and the NMEA output
  /// pointer.
  /// </summary>
  public delegate void NmeaOutputCallback(IntPtr swigCPtr, IntPtr nmeaOuputObj);
}
}
