/*
 * Lets managed code receive link-quality callbacks from native code by subclassing this listener
 * and overriding linkQuality. The public constructor creates an owned native listener and connects
 * a static callback delegate. Native calls come back through SwigDirectorlinkQuality, which finds
 * the managed object in a static map keyed by native address and calls its override. Objects are
 * registered only when a subclass declares linkQuality. Dispose deletes the owned native object
 * and removes the map entry.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using AutolockCalibrationBridge;

public class ILinkQualityListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without connecting callbacks, so such wrappers are never
  /// entered in the map.
  /// </summary>
  internal ILinkQualityListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetLinkQualityCPtr(ILinkQualityListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILinkQualityListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_ILinkQualityListenerProxy(swigCPtr);
          // Runs while swigCPtr still holds the address, since that address is the map key; after
          // the next step it would be zero and the entry would stay behind.
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(System.Object obj) {
    if (obj == null)
      return false;
    if (!(obj is ILinkQualityListenerProxy))
      return false;

    ILinkQualityListenerProxy o = (ILinkQualityListenerProxy)obj;
    return ((long)this.swigCPtr.Handle == (long)o.swigCPtr.Handle);
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The base version forwards to the native implementation; a native exception recorded during the
  /// call is rethrown here as a managed exception.
  /// </summary>
  public virtual void linkQuality(LinkQualityEventProxy arg0) {
    NativeMethods.ILinkQualityListenerProxy_linkQuality(swigCPtr, LinkQualityEventProxy.GetCPtr(arg0));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public ILinkQualityListenerProxy() : this(NativeMethods.new_ILinkQualityListenerProxy(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  public delegate void LinkQualityCallbackDelegate(IntPtr jarg1, IntPtr jarg2);
  private GCHandle swigCDataRef;

  private void SwigDirectorConnect() {
    // A weak handle lets the listener be collected even though the static map refers to it; after
    // collection Target is null and callbacks are skipped.
    GCHandle gch = GCHandle.Alloc(this, GCHandleType.Weak);
    swigCDataRef = gch;
    // Example: a subclass overriding linkQuality(LinkQualityEventProxy) is registered. A plain
    // ILinkQualityListenerProxy is not, so native callbacks for it find no entry and do nothing.
    if (SwigDerivedClassHasMethod("linkQuality", swigMethodTypes0)) {
      lock(swigDirectorRefMap) {
        swigDirectorRefMap.Add(swigCPtr.Handle, swigCDataRef);
      }
    }
    NativeMethods.ILinkQualityListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorDisconnect() {
    lock(swigDirectorRefMap) {
      swigDirectorRefMap.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(String methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methods = GetType().GetMethods(
      System.Reflection.BindingFlags.Public
      | System.Reflection.BindingFlags.NonPublic
      | System.Reflection.BindingFlags.Instance
      );
    System.Reflection.MethodInfo targetMethod = null;
    for (int sMethodIdx = 0; sMethodIdx < methods.Length; ++sMethodIdx) {
      if (methods[sMethodIdx].Name == methodName) {
        System.Reflection.ParameterInfo[] methodParams = methods[sMethodIdx].GetParameters();
        if (methodParams != null) {
          if (methodParams.Length == methodTypes.Length) {
            bool checkMethod = true;
            for (int i = 0; i < methodParams.Length; ++i) {
              if (methodParams[i].ParameterType != methodTypes[i]) {
                checkMethod = false;
                break;
              }
            }
            if (checkMethod) {
              targetMethod = methods[sMethodIdx];
              break;
            }
          }
        }
      }
    }
    // Matches by name and exact parameter types, then requires the declaring type to be a subclass
    // of this class.
    return targetMethod != null && targetMethod.DeclaringType.IsSubclassOf(typeof(ILinkQualityListenerProxy));
  }

  /// <summary>
  /// Held in a static field so the delegate stays reachable for as long as native code may call
  /// through it.
  /// </summary>
  private static LinkQualityCallbackDelegate swigDelegate0 = new LinkQualityCallbackDelegate(SwigDirectorlinkQuality);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(LinkQualityEventProxy) };
  private static Dictionary<IntPtr, GCHandle> swigDirectorRefMap = new Dictionary<IntPtr, GCHandle>();

  private static void SwigDirectorlinkQuality(IntPtr objectRef, IntPtr jarg2) {
    GCHandle gch;
    lock(swigDirectorRefMap) {
      // A listener that was never registered, was already disconnected or was collected is not
      // called.
      if (!swigDirectorRefMap.TryGetValue(objectRef, out gch)) return;
    }
    ILinkQualityListenerProxy target = (ILinkQualityListenerProxy)gch.Target;
    if (target != null)
      target.linkQuality(new LinkQualityEventProxy(jarg2, false));
  }

}

}
