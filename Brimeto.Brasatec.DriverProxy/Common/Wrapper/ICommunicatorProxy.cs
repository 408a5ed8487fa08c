/*
 * Wraps a native communicator object for managed code. Each public method forwards to a native
 * entry point through the native handle, then rethrows any exception the native side left pending.
 * When a subclass is built with the parameterless constructor, reflection finds which of the nine
 * virtual methods it overrides, and each such method is recorded in a static map from native
 * pointer to a weak handle on the instance. Nine static delegates are then handed to the native
 * object, so native calls come back into the managed overrides. Dispose deletes an owned native
 * object and removes the instance from every map.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public partial class ICommunicatorProxy : IDisposable {
  /// <summary>
  /// Native pointer held as a HandleRef, which keeps this wrapper reachable for the length of each
  /// platform-invoke call that receives it; it becomes zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; cleared before deletion so a second Dispose,
  /// such as from the finalizer, does not delete it again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer without registering callbacks, so only the parameterless constructor
  /// connects the managed overrides to native code.
  /// </summary>
  public ICommunicatorProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native code receives a null pointer instead of the
  /// call throwing.
  /// </summary>
  public static HandleRef getCPtr(ICommunicatorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs the same cleanup as Dispose when the wrapper was never disposed explicitly.
  /// </summary>
  ~ICommunicatorProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // An already disposed wrapper has a zero handle and skips cleanup.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICommunicatorProxy(swigCPtr);
          // The maps are keyed by swigCPtr.Handle, so this removal must run before the handle is
          // cleared below.
          swigDirectorDisconnect();
        }
        // Reset even for non-owned objects, so later calls pass a null pointer instead of a stale
        // one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    // Equality is by native pointer: two wrappers around the same native object compare equal.
    return (obj is ICommunicatorProxy) && ((ICommunicatorProxy)obj).swigCPtr.Handle == swigCPtr.Handle;
  }

  public override int GetHashCode() {
    // Keeps only the low 32 bits of the pointer; for example a handle of 0x100000010 gives hash
    // code 16.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual bool connect() {
    bool ret = TorvaDorCommonPINVOKE.ICommunicatorProxy_connect(swigCPtr);
    // An exception recorded by the native call is thrown here, after its result has been read.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool cancelConnect() {
    bool ret = TorvaDorCommonPINVOKE.ICommunicatorProxy_cancelConnect(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool disconnect() {
    bool ret = TorvaDorCommonPINVOKE.ICommunicatorProxy_disconnect(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void addConnectionStateChangedListener(IConnectionStateChangedListenerProxy listener) {
    TorvaDorCommonPINVOKE.ICommunicatorProxy_addConnectionStateChangedListener(swigCPtr, IConnectionStateChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeConnectionStateChangedListener(IConnectionStateChangedListenerProxy listener) {
    TorvaDorCommonPINVOKE.ICommunicatorProxy_removeConnectionStateChangedListener(swigCPtr, IConnectionStateChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ConnectionStateProxy getConnectionState() {
    ConnectionStateProxy ret = (ConnectionStateProxy)TorvaDorCommonPINVOKE.ICommunicatorProxy_getConnectionState(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setMessageReceivedListener(IMessageReceivedListenerProxy listener) {
    TorvaDorCommonPINVOKE.ICommunicatorProxy_setMessageReceivedListener(swigCPtr, IMessageReceivedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void pushMessage(byte[] msg) {
    // The bytes are pinned for the length of the native call, which receives them as address and size.
    GCHandle pinned = GCHandle.Alloc(msg, GCHandleType.Pinned);
    try {
      // The length is passed as an unsigned count, so a 10-byte array arrives as address plus size
      // 10.
      TorvaDorCommonPINVOKE.ICommunicatorProxy_pushMessage(swigCPtr, new TorvaDorCommonPINVOKE.ArrayAndSizeBundle(pinned.AddrOfPinnedObject(), (uint)msg.Length));
    } finally {
      // Freed in finally so the pin is released even if the native call throws, and before any
      // pending exception below is raised.
      pinned.Free();
    }
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onNewMessageReceived(byte[] msg) {
    // The bytes are pinned for the length of the native call, which receives them as address and size.
    GCHandle pinned = GCHandle.Alloc(msg, GCHandleType.Pinned);
    try {
      TorvaDorCommonPINVOKE.ICommunicatorProxy_onNewMessageReceived(swigCPtr, new TorvaDorCommonPINVOKE.ArrayAndSizeBundle(pinned.AddrOfPinnedObject(), (uint)msg.Length));
    } finally {
      pinned.Free();
    }
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a new native object that this wrapper owns, then registers the callbacks; if creation
  /// left an exception pending, no callbacks are registered.
  /// </summary>
  public ICommunicatorProxy() : this(TorvaDorCommonPINVOKE.new_ICommunicatorProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    swigDirectorConnect();
  }

  private void swigDirectorConnect() {
    // A weak handle, so the static maps do not keep the instance alive.
    GCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Each method gets its own map, and an instance is added only to the maps of methods its type
    // overrides; the same weak handle goes into every map.
    if (swigDerivedClassHasMethod("connect", swigMethodTypes0)) {
      lock (directorHandles) {
        directorHandles.Add(swigCPtr.Handle, GCHandle);
      }
    }
    if (swigDerivedClassHasMethod("cancelConnect", swigMethodTypes1)) {
      lock (director0Handles) {
        director0Handles.Add(swigCPtr.Handle, GCHandle);
      }
    }
    if (swigDerivedClassHasMethod("disconnect", swigMethodTypes2)) {
      lock (director1Handles) {
        director1Handles.Add(swigCPtr.Handle, GCHandle);
      }
    }
    if (swigDerivedClassHasMethod("addConnectionStateChangedListener", swigMethodTypes3)) {
      lock (director2Handles) {
        director2Handles.Add(swigCPtr.Handle, GCHandle);
      }
    }
    if (swigDerivedClassHasMethod("removeConnectionStateChangedListener", swigMethodTypes4)) {
      lock (director3Handles) {
        director3Handles.Add(swigCPtr.Handle, GCHandle);
      }
    }
    if (swigDerivedClassHasMethod("getConnectionState", swigMethodTypes5)) {
      lock (director4Handles) {
        director4Handles.Add(swigCPtr.Handle, GCHandle);
      }
    }
    if (swigDerivedClassHasMethod("pushMessage", swigMethodTypes6)) {
      lock (director5Handles) {
        director5Handles.Add(swigCPtr.Handle, GCHandle);
      }
    }
    if (swigDerivedClassHasMethod("setMessageReceivedListener", swigMethodTypes7)) {
      lock (director6Handles) {
        director6Handles.Add(swigCPtr.Handle, GCHandle);
      }
    }
    if (swigDerivedClassHasMethod("onNewMessageReceived", swigMethodTypes8)) {
      lock (director7Handles) {
        director7Handles.Add(swigCPtr.Handle, GCHandle);
      }
    }
    // All nine delegates are passed whatever the type overrides.
    TorvaDorCommonPINVOKE.ICommunicatorProxy_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8);
  }

  /// <summary>
  /// Returns true only when an instance method, public or not, has exactly this name and these
  /// parameter types in order, and is declared on a type derived from ICommunicatorProxy.
  /// </summary>
  private bool swigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // For an overridden virtual method, GetMethods lists only the most derived declaration, so the
    // DeclaringType checked below is the overriding class.
    System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    System.Reflection.MethodInfo methodInfo = null;
    // Name and exact parameter types must match, and the first match ends the search.
    foreach (System.Reflection.MethodInfo candidate in methodInfos) {
      if (candidate.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
      if (parameters == null || parameters.Length != methodTypes.Length)
        continue;
      bool parametersMatch = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          parametersMatch = false;
          break;
        }
      }
      if (parametersMatch) {
        methodInfo = candidate;
        break;
      }
    }
    // The base class itself does not pass this test, because IsSubclassOf is false for the same type.
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ICommunicatorProxy));
    // For example, a subclass that overrides connect() yields a method declared on that subclass,
    // so this returns true and the instance is registered in directorHandles.
    return hasDerivedMethod;
  }

  /// <summary>
  /// Callback signatures as native code invokes them; jarg1 is the native self pointer, used as the
  /// map key to find the managed instance.
  /// </summary>
  public delegate bool ConnectDelegate(IntPtr jarg1);

  public delegate bool CancelConnectDelegate(IntPtr jarg1);

  public delegate bool DisconnectDelegate(IntPtr jarg1);

  public delegate void AddListenerDelegate(IntPtr jarg1, IntPtr jarg2);

  public delegate void RemoveListenerDelegate(IntPtr jarg1, IntPtr jarg2);

  /// <summary>
  /// The connection state crosses the boundary as an int.
  /// </summary>
  public delegate int GetStateDelegate(IntPtr jarg1);

  public delegate void PushMessageDelegate(IntPtr jarg1, TorvaDorCommonPINVOKE.ArrayAndSizeBundle jarg2);

  public delegate void SetListenerDelegate(IntPtr jarg1, IntPtr jarg2);

  public delegate void OnMessageDelegate(IntPtr jarg1, TorvaDorCommonPINVOKE.ArrayAndSizeBundle jarg2);

  /// <summary>
  /// Only the map lookup runs under the map lock; the managed call runs after it is released, so
  /// it may create or dispose communicators on any thread.
  /// </summary>
  private static bool SwigDirectorconnect(System.IntPtr jCSelf) {
    bool c__jresult;
    GCHandle gch;
    lock (directorHandles) {
      gch = directorHandles[jCSelf];
    }
    // Invokes the virtual method on the instance, so the subclass override runs.
    c__jresult = ((ICommunicatorProxy)gch.Target).connect();
    bool jresult = c__jresult;
    return jresult;
  }

  private static bool SwigDirectorcancelConnect(System.IntPtr jCSelf) {
    bool c__jresult;
    GCHandle gch;
    lock (director0Handles) {
      gch = director0Handles[jCSelf];
    }
    c__jresult = ((ICommunicatorProxy)gch.Target).cancelConnect();
    bool jresult = c__jresult;
    return jresult;
  }

  private static bool SwigDirectordisconnect(System.IntPtr jCSelf) {
    bool c__jresult;
    GCHandle gch;
    lock (director1Handles) {
      gch = director1Handles[jCSelf];
    }
    c__jresult = ((ICommunicatorProxy)gch.Target).disconnect();
    bool jresult = c__jresult;
    return jresult;
  }

  private static void SwigDirectoraddConnectionStateChangedListener(System.IntPtr jCSelf, System.IntPtr jlistener) {
    GCHandle gch;
    lock (director2Handles) {
      // The native listener pointer is wrapped with the ownership flag false before being passed
      // to the override.
      gch = director2Handles[jCSelf];
    }
    ((ICommunicatorProxy)gch.Target).addConnectionStateChangedListener(new IConnectionStateChangedListenerProxy(jlistener, false));
  }

  private static void SwigDirectorremoveConnectionStateChangedListener(System.IntPtr jCSelf, System.IntPtr jlistener) {
    GCHandle gch;
    lock (director3Handles) {
      gch = director3Handles[jCSelf];
    }
    ((ICommunicatorProxy)gch.Target).removeConnectionStateChangedListener(new IConnectionStateChangedListenerProxy(jlistener, false));
  }

  private static int SwigDirectorgetConnectionState(System.IntPtr jCSelf) {
    ConnectionStateProxy c__jresult;
    GCHandle gch;
    lock (director4Handles) {
      gch = director4Handles[jCSelf];
    }
    c__jresult = ((ICommunicatorProxy)gch.Target).getConnectionState();
    // The enum result is cast to int for the native caller.
    int jresult = (int)c__jresult;
    return jresult;
  }

  private static void SwigDirectorpushMessage(System.IntPtr jCSelf, TorvaDorCommonPINVOKE.ArrayAndSizeBundle jmsg) {
    global::System.Byte[] msg;
    GCHandle gch;
    lock (director5Handles) {
      // Copies the native bytes into a new managed array; for example, a size of 4 copies 4 bytes
      // from the given address, so the override receives its own array.
      msg = new global::System.Byte[(int)jmsg._size];
      global::System.Runtime.InteropServices.Marshal.Copy(jmsg._array, msg, 0, (int)jmsg._size);

      gch = director5Handles[jCSelf];
    }
    ((ICommunicatorProxy)gch.Target).pushMessage(msg);
  }

  private static void SwigDirectorsetMessageReceivedListener(System.IntPtr jCSelf, System.IntPtr jlistener) {
    GCHandle gch;
    lock (director6Handles) {
      // As with the connection listeners, the message listener pointer is wrapped with the
      // ownership flag false.
      gch = director6Handles[jCSelf];
    }
    ((ICommunicatorProxy)gch.Target).setMessageReceivedListener(new IMessageReceivedListenerProxy(jlistener, false));
  }

  private static void SwigDirectoronNewMessageReceived(System.IntPtr jCSelf, TorvaDorCommonPINVOKE.ArrayAndSizeBundle jmsg) {
    global::System.Byte[] msg;
    GCHandle gch;
    lock (director7Handles) {
      // Same copy as for pushMessage, into a fresh array sized from the native count.
      msg = new global::System.Byte[(int)jmsg._size];
      global::System.Runtime.InteropServices.Marshal.Copy(jmsg._array, msg, 0, (int)jmsg._size);

      gch = director7Handles[jCSelf];
    }
    ((ICommunicatorProxy)gch.Target).onNewMessageReceived(msg);
  }

  /// <summary>
  /// Removes this instance's key from all nine maps; Dictionary.Remove returns false without
  /// throwing where no entry was added.
  /// </summary>
  private void swigDirectorDisconnect() {
    Dictionary<IntPtr, GCHandle> dictionary = directorHandles;
    lock (dictionary) {
      directorHandles.Remove(swigCPtr.Handle);
    }
    Dictionary<IntPtr, GCHandle> dictionary0 = director0Handles;
    lock (dictionary0) {
      director0Handles.Remove(swigCPtr.Handle);
    }
    Dictionary<IntPtr, GCHandle> dictionary1 = director1Handles;
    lock (dictionary1) {
      director1Handles.Remove(swigCPtr.Handle);
    }
    Dictionary<IntPtr, GCHandle> dictionary2 = director2Handles;
    lock (dictionary2) {
      director2Handles.Remove(swigCPtr.Handle);
    }
    Dictionary<IntPtr, GCHandle> dictionary3 = director3Handles;
    lock (dictionary3) {
      director3Handles.Remove(swigCPtr.Handle);
    }
    Dictionary<IntPtr, GCHandle> dictionary4 = director4Handles;
    lock (dictionary4) {
      director4Handles.Remove(swigCPtr.Handle);
    }
    Dictionary<IntPtr, GCHandle> dictionary5 = director5Handles;
    lock (dictionary5) {
      director5Handles.Remove(swigCPtr.Handle);
    }
    Dictionary<IntPtr, GCHandle> dictionary6 = director6Handles;
    lock (dictionary6) {
      director6Handles.Remove(swigCPtr.Handle);
    }
    Dictionary<IntPtr, GCHandle> dictionary7 = director7Handles;
    lock (dictionary7) {
      director7Handles.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Each parameter type list pairs with the map declared after it and describes the signature that
  /// swigDerivedClassHasMethod must find for one method.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[0];
  private static Dictionary<IntPtr, GCHandle> directorHandles = new Dictionary<IntPtr, GCHandle>();

  private static Type[] swigMethodTypes1 = new Type[0];
  private static Dictionary<IntPtr, GCHandle> director0Handles = new Dictionary<IntPtr, GCHandle>();

  private static Type[] swigMethodTypes2 = new Type[0];
  private static Dictionary<IntPtr, GCHandle> director1Handles = new Dictionary<IntPtr, GCHandle>();

  private static Type[] swigMethodTypes3 = new Type[] { typeof(IConnectionStateChangedListenerProxy) };
  private static Dictionary<IntPtr, GCHandle> director2Handles = new Dictionary<IntPtr, GCHandle>();

  private static Type[] swigMethodTypes4 = new Type[] { typeof(IConnectionStateChangedListenerProxy) };
  private static Dictionary<IntPtr, GCHandle> director3Handles = new Dictionary<IntPtr, GCHandle>();

  private static Type[] swigMethodTypes5 = new Type[0];
  private static Dictionary<IntPtr, GCHandle> director4Handles = new Dictionary<IntPtr, GCHandle>();

  /// <summary>
  /// A byte array parameter, matching both pushMessage and onNewMessageReceived.
  /// </summary>
  private static Type[] swigMethodTypes6 = new Type[] { typeof(System.Byte[]) };
  private static Dictionary<IntPtr, GCHandle> director5Handles = new Dictionary<IntPtr, GCHandle>();

  private static Type[] swigMethodTypes7 = new Type[] { typeof(IMessageReceivedListenerProxy) };
  private static Dictionary<IntPtr, GCHandle> director6Handles = new Dictionary<IntPtr, GCHandle>();

  private static Type[] swigMethodTypes8 = new Type[] { typeof(System.Byte[]) };
  private static Dictionary<IntPtr, GCHandle> director7Handles = new Dictionary<IntPtr, GCHandle>();

  /// <summary>
  /// The weak handle created in swigDirectorConnect and shared by every map entry of this instance.
  /// </summary>
  private GCHandle GCHandle;
  /// <summary>
  /// Held in static fields, so these delegates stay reachable and are not collected while native
  /// code may still call them.
  /// </summary>
  private static ConnectDelegate swigDelegate0 = new ConnectDelegate(SwigDirectorconnect);
  private static CancelConnectDelegate swigDelegate1 = new CancelConnectDelegate(SwigDirectorcancelConnect);
  private static DisconnectDelegate swigDelegate2 = new DisconnectDelegate(SwigDirectordisconnect);
  private static AddListenerDelegate swigDelegate3 = new AddListenerDelegate(SwigDirectoraddConnectionStateChangedListener);
  private static RemoveListenerDelegate swigDelegate4 = new RemoveListenerDelegate(SwigDirectorremoveConnectionStateChangedListener);
  private static GetStateDelegate swigDelegate5 = new GetStateDelegate(SwigDirectorgetConnectionState);
  private static PushMessageDelegate swigDelegate6 = new PushMessageDelegate(SwigDirectorpushMessage);
  private static SetListenerDelegate swigDelegate7 = new SetListenerDelegate(SwigDirectorsetMessageReceivedListener);
  private static OnMessageDelegate swigDelegate8 = new OnMessageDelegate(SwigDirectoronNewMessageReceived);
}

}
