/*
 * Wraps native GNSS link objects in managed classes that each hold a native address in a HandleRef
 * and forward every call through NativeGnss. After each native call they check a pending-exception
 * slot and rethrow whatever it holds. The listener class also lets a managed subclass receive
 * native connection-lost callbacks through one static delegate and a static map from native
 * address to a weak GCHandle. The internet-settings controller accepts such listeners and a TCP
 * communicator, and the external radio class reads and writes serial settings. Dispose deletes the
 * native object only when the proxy owns it, and derived classes then chain to base.Dispose.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

public class ILinkErrorListenerProxy : IDisposable {
  /// <summary>
  /// Native address of the wrapped object. HandleRef keeps this wrapper from being collected while
  /// a native call that uses it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this proxy must delete the native object. The public constructor sets it, and
  /// Dispose clears it before deleting so the object is deleted at most once.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle, so the map entry does not keep the listener alive. Once the listener is
  /// collected, Target becomes null and callbacks for it are dropped.
  /// </summary>
  private GCHandle gcHandle;

  internal ILinkErrorListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ILinkErrorListenerProxy obj) {
    // A null listener maps to a zero handle, so native code receives a null pointer rather than
    // the call failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILinkErrorListenerProxy() {
    Dispose();
  }

  /// <summary>
  /// Safe to call more than once: after the first call the handle is zero and the body is skipped.
  /// SwigDirectorDisconnect runs before the handle is zeroed because it removes the map entry keyed
  /// by that address.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ILinkErrorListenerProxy(swigCPtr);
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILinkErrorListenerProxy) {
      HandleRef compPtr = ((ILinkErrorListenerProxy)obj).swigCPtr;
      // Equality is by native address, so two separate proxies over the same native object compare
      // equal.
      equal = (swigCPtr.Handle.ToInt64() == compPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the 64-bit address to 32 bits, so 0x100000010 hashes to 0x10. Equal addresses
    // still give equal hashes, which keeps this consistent with Equals.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void onConnectionLost() {
    NativeGnss.CSharp_ILinkErrorListenerProxy_onConnectionLost(swigCPtr);
    // The native layer stores an exception instead of throwing across the boundary, and this takes
    // it and throws it in managed code.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public ILinkErrorListenerProxy() : this(NativeGnss.CSharp_new_ILinkErrorListenerProxy(), true) {
    // Checked before connecting, so a failed native construction throws before any handle is
    // allocated or registered.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    gcHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Only a subclass that overrides onConnectionLost is registered. For a plain proxy, a native
    // callback finds no entry in the map and is ignored.
    if (SwigDerivedClassHasMethod("onConnectionLost", swigMethodTypes0)) {
      lock(swigDirectorHandles) {
        // Keyed by native address. Dictionary.Add throws if another live proxy already registered
        // the same address.
        swigDirectorHandles.Add(swigCPtr.Handle, gcHandle);
      }
    }
    // Every instance hands the native side the same static delegate, and the static field keeps
    // that delegate from being collected while native code holds it.
    NativeGnss.CSharp_ILinkErrorListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorDisconnect() {
    lock(swigDirectorHandles) {
      // Remove on an absent key returns false without throwing, so disconnecting a proxy that was
      // never registered does nothing.
      swigDirectorHandles.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Matching is by name and exact parameter types. With the empty type array, only a
    // parameterless onConnectionLost qualifies, and the first match in the returned array is used.
    MethodInfo[] methods = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
    MethodInfo methodInfo = null;
    foreach (MethodInfo method in methods) {
      if (method.Name != methodName) continue;
      ParameterInfo[] parameters = method.GetParameters();
      if (parameters == null || parameters.Length != methodTypes.Length) continue;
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
    // Only a method declared on a subclass counts as an override. A same-named
    // method from this class or an unrelated type is rejected.
    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ILinkErrorListenerProxy));
  }

  /// <summary>
  /// Called from native code through swigDelegate0 with the native object's address. An address
  /// not registered in swigDirectorHandles, or a collected listener, is ignored. The handler runs
  /// outside the lock.
  /// </summary>
  private static void SwigDirectorOnConnectionLost(IntPtr objectHandle) {
    GCHandle handle;
    lock(swigDirectorHandles) {
      if (!swigDirectorHandles.TryGetValue(objectHandle, out handle)) return;
    }
    // The as-cast yields null once the weakly held listener has been collected.
    ILinkErrorListenerProxy target = handle.Target as ILinkErrorListenerProxy;
    if (target != null) target.onConnectionLost();
  }

  private static NativeCallbackDelegate swigDelegate0 = new NativeCallbackDelegate(SwigDirectorOnConnectionLost);
  /// <summary>
  /// Empty signature, matching the parameterless onConnectionLost.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[0];
  /// <summary>
  /// Shared by all listener instances. Every read and write locks the dictionary itself.
  /// </summary>
  private static Dictionary<IntPtr,GCHandle> swigDirectorHandles = new Dictionary<IntPtr,GCHandle>();
  public delegate void NativeCallbackDelegate(IntPtr objectHandle);
}
/// <summary>
/// Extends ILinkParameterProxy. The base holds the upcast address while this class keeps the
/// derived one for its own calls.
/// </summary>
public class ILinkParameterControllerInternetSettingsProxy : ILinkParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer can differ from cPtr, so the base and this class each store the address
  /// that suits their own native calls.
  /// </summary>
  internal ILinkParameterControllerInternetSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_ILinkParameterControllerInternetSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ILinkParameterControllerInternetSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILinkParameterControllerInternetSettingsProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes through the derived native destructor. swigCMemOwn is inherited, so clearing it here
  /// is visible to base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ILinkParameterControllerInternetSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILinkParameterControllerInternetSettingsProxy) {
      HandleRef compPtr = ((ILinkParameterControllerInternetSettingsProxy)obj).swigCPtr;
      equal = (swigCPtr.Handle.ToInt64() == compPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void addLinkErrorListener(ILinkErrorListenerProxy listener) {
    // A listener's native callbacks reach managed code only if it is a subclass that overrides
    // onConnectionLost, because only those are registered in the callback map.
    NativeGnss.CSharp_ILinkParameterControllerInternetSettingsProxy_addLinkErrorListener(swigCPtr, ILinkErrorListenerProxy.GetCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void removeLinkErrorListener(ILinkErrorListenerProxy listener) {
    NativeGnss.CSharp_ILinkParameterControllerInternetSettingsProxy_removeLinkErrorListener(swigCPtr, ILinkErrorListenerProxy.GetCPtr(listener));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual void setCommunicator(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy communicator) {
    NativeGnss.CSharp_ILinkParameterControllerInternetSettingsProxy_setCommunicator(swigCPtr, Brimeto.Brasatec.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.getCPtr(communicator));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy getCommunicator() {
    IntPtr cPtr = NativeGnss.CSharp_ILinkParameterControllerInternetSettingsProxy_getCommunicator(swigCPtr);
    // A zero address returns null. Otherwise each call builds a new wrapper with cMemoryOwn false,
    // so this wrapper does not own the communicator.
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.Brasatec.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void reconnectLink() {
    NativeGnss.CSharp_ILinkParameterControllerInternetSettingsProxy_reconnectLink(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}
/// <summary>
/// Extends ILinkParameterRadioSettingsProxy with serial-port settings. Each getter and setter is a
/// single native call followed by the pending-exception check.
/// </summary>
public class ILinkParameterExternalRadioSettingsProxy : ILinkParameterRadioSettingsProxy {
  private HandleRef swigCPtr;

  internal ILinkParameterExternalRadioSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_ILinkParameterExternalRadioSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ILinkParameterExternalRadioSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILinkParameterExternalRadioSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ILinkParameterExternalRadioSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILinkParameterExternalRadioSettingsProxy) {
      HandleRef compPtr = ((ILinkParameterExternalRadioSettingsProxy)obj).swigCPtr;
      equal = (swigCPtr.Handle.ToInt64() == compPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual int getPort() {
    int ret = NativeGnss.CSharp_ILinkParameterExternalRadioSettingsProxy_getPort(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setPort(int port) {
    NativeGnss.CSharp_ILinkParameterExternalRadioSettingsProxy_setPort(swigCPtr, port);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual int getBaudRate() {
    int ret = NativeGnss.CSharp_ILinkParameterExternalRadioSettingsProxy_getBaudRate(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setBaudRate(int baudrate) {
    NativeGnss.CSharp_ILinkParameterExternalRadioSettingsProxy_setBaudRate(swigCPtr, baudrate);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual int getDataBits() {
    int ret = NativeGnss.CSharp_ILinkParameterExternalRadioSettingsProxy_getDataBits(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setDataBits(int databits) {
    NativeGnss.CSharp_ILinkParameterExternalRadioSettingsProxy_setDataBits(swigCPtr, databits);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual int getStopBits() {
    int ret = NativeGnss.CSharp_ILinkParameterExternalRadioSettingsProxy_getStopBits(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setStopBits(int stopbits) {
    NativeGnss.CSharp_ILinkParameterExternalRadioSettingsProxy_setStopBits(swigCPtr, stopbits);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual ParityProxy getParity() {
    // The native int is cast straight to the enum. A value with no named member still converts
    // without error.
    ParityProxy ret = (ParityProxy)NativeGnss.CSharp_ILinkParameterExternalRadioSettingsProxy_getParity(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setParity(ParityProxy parity) {
    // The enum crosses to native code as its underlying int value.
    NativeGnss.CSharp_ILinkParameterExternalRadioSettingsProxy_setParity(swigCPtr, (int)parity);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }
}

}
