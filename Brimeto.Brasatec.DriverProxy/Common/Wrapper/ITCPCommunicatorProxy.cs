/*
 * Wraps a native TCP communicator object for managed code and lets managed subclasses override its
 * operations, so that calls made on the native side reach them. The parameterless constructor
 * creates and owns the native object. It then reflects over the runtime type to find which of ten
 * operations a subclass overrides, and records this instance, keyed by its native pointer, in a
 * static table for each such operation before passing ten static callbacks to the native side.
 * When native code invokes a callback, the callback finds the instance by pointer and forwards the
 * call, turning listener pointers and byte buffers into managed values. Dispose deletes an owned
 * native object and removes the instance from every table.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ITCPCommunicatorProxy : ICommunicatorProxy {
  /// <summary>
  /// Native pointer typed for this class. Dispose sets it to IntPtr.Zero, and that zero is how a
  /// second Dispose knows there is nothing left to delete.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Weak handle to this instance, allocated once and stored in every dispatch table this instance
  /// joins; being weak, it does not keep the instance alive on its own.
  /// </summary>
  private GCHandle swigGCHandle;

  /// <summary>
  /// Wraps an existing native pointer without registering any overrides. The base class receives
  /// the pointer as converted by the native upcast call, while this class keeps cPtr itself;
  /// cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public ITCPCommunicatorProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ITCPCommunicatorProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ITCPCommunicatorProxy obj) {
    // A null wrapper yields a zero handle, so callers can pass "no object" to native code without
    // a separate check.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~ITCPCommunicatorProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zero handle means the object was already disposed, so only the base cleanup runs again.
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the delete, so a repeated or concurrent Dispose
        // cannot delete the native object twice; an unowned pointer is only forgotten.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ITCPCommunicatorProxy(swigCPtr);
          // Must run before swigCPtr is reset below, because the tables are keyed by the handle
          // value; after the reset the removals would look up IntPtr.Zero and leave this
          // instance's entries behind.
          swigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ITCPCommunicatorProxy) {
      IntPtr ip = ((ITCPCommunicatorProxy)obj).swigCPtr.Handle;
      // Compares native addresses, so two distinct wrappers around the same native object are
      // equal.
      equal = (swigCPtr.Handle.ToInt64() == ip.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Derived from the same address Equals compares, so equal wrappers give equal hash codes.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual bool setTarget(string ipAddress, int port) {
    bool ret = TorvaDorCommonPINVOKE.ITCPCommunicatorProxy_setTarget(swigCPtr, ipAddress, port);
    // An error raised during the native call is left pending rather than thrown across the
    // boundary; it is checked here and rethrown as a managed exception.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// True only when the most derived declaration of the method with exactly these parameter types
  /// lies in a class below ITCPCommunicatorProxy. For example, a subclass overriding
  /// setTarget(string, int) gives that subclass as DeclaringType and returns true, while a plain
  /// ITCPCommunicatorProxy gives the class itself, for which IsSubclassOf is false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ITCPCommunicatorProxy));
  }

  /// <summary>
  /// Creates an owned native object and throws any pending native error before registering
  /// overrides, so a failed construction adds nothing to the tables.
  /// </summary>
  public ITCPCommunicatorProxy() : this(TorvaDorCommonPINVOKE.new_ITCPCommunicatorProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorMethods();
  }

  private void SwigDirectorMethods() {
    this.swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);

    // Each check pairs a method name with the signature array of the same index. Dictionary.Add
    // throws if this native pointer is already in the table.
    if (SwigDerivedClassHasMethod("connect", swigMethodTypes0)) {
      lock(swigMethodTypes0_ct) {
        swigMethodTypes0_ct.Add(swigCPtr.Handle, this.swigGCHandle);
      }
    }
    if (SwigDerivedClassHasMethod("cancelConnect", swigMethodTypes1)) {
      lock(swigMethodTypes1_ct) {
        swigMethodTypes1_ct.Add(swigCPtr.Handle, this.swigGCHandle);
      }
    }
    if (SwigDerivedClassHasMethod("disconnect", swigMethodTypes2)) {
      lock(swigMethodTypes2_ct) {
        swigMethodTypes2_ct.Add(swigCPtr.Handle, this.swigGCHandle);
      }
    }
    if (SwigDerivedClassHasMethod("addConnectionStateChangedListener", swigMethodTypes3)) {
      lock(swigMethodTypes3_ct) {
        swigMethodTypes3_ct.Add(swigCPtr.Handle, this.swigGCHandle);
      }
    }
    if (SwigDerivedClassHasMethod("removeConnectionStateChangedListener", swigMethodTypes4)) {
      lock(swigMethodTypes4_ct) {
        swigMethodTypes4_ct.Add(swigCPtr.Handle, this.swigGCHandle);
      }
    }
    if (SwigDerivedClassHasMethod("getConnectionState", swigMethodTypes5)) {
      lock(swigMethodTypes5_ct) {
        swigMethodTypes5_ct.Add(swigCPtr.Handle, this.swigGCHandle);
      }
    }
    if (SwigDerivedClassHasMethod("pushMessage", swigMethodTypes6)) {
      lock(swigMethodTypes6_ct) {
        swigMethodTypes6_ct.Add(swigCPtr.Handle, this.swigGCHandle);
      }
    }
    if (SwigDerivedClassHasMethod("setMessageReceivedListener", swigMethodTypes7)) {
      lock(swigMethodTypes7_ct) {
        swigMethodTypes7_ct.Add(swigCPtr.Handle, this.swigGCHandle);
      }
    }
    if (SwigDerivedClassHasMethod("onNewMessageReceived", swigMethodTypes8)) {
      lock(swigMethodTypes8_ct) {
        swigMethodTypes8_ct.Add(swigCPtr.Handle, this.swigGCHandle);
      }
    }
    if (SwigDerivedClassHasMethod("setTarget", swigMethodTypes9)) {
      lock(swigMethodTypes9_ct) {
        swigMethodTypes9_ct.Add(swigCPtr.Handle, this.swigGCHandle);
      }
    }
    // All ten callbacks are handed over whatever the checks found; a callback for an operation not
    // registered under this pointer would fail its table lookup.
    TorvaDorCommonPINVOKE.ITCPCommunicatorProxy_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  /// <summary>
  /// Dictionary.Remove returns false for an absent key, so clearing all ten tables is harmless when
  /// only some of them held this pointer.
  /// </summary>
  private void swigDirectorDisconnect() {
    lock(swigMethodTypes0_ct) {
      swigMethodTypes0_ct.Remove(swigCPtr.Handle);
    }
    lock(swigMethodTypes1_ct) {
      swigMethodTypes1_ct.Remove(swigCPtr.Handle);
    }
    lock(swigMethodTypes2_ct) {
      swigMethodTypes2_ct.Remove(swigCPtr.Handle);
    }
    lock(swigMethodTypes3_ct) {
      swigMethodTypes3_ct.Remove(swigCPtr.Handle);
    }
    lock(swigMethodTypes4_ct) {
      swigMethodTypes4_ct.Remove(swigCPtr.Handle);
    }
    lock(swigMethodTypes5_ct) {
      swigMethodTypes5_ct.Remove(swigCPtr.Handle);
    }
    lock(swigMethodTypes6_ct) {
      swigMethodTypes6_ct.Remove(swigCPtr.Handle);
    }
    lock(swigMethodTypes7_ct) {
      swigMethodTypes7_ct.Remove(swigCPtr.Handle);
    }
    lock(swigMethodTypes8_ct) {
      swigMethodTypes8_ct.Remove(swigCPtr.Handle);
    }
    lock(swigMethodTypes9_ct) {
      swigMethodTypes9_ct.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// jarg1 is the native pointer of the calling object. The instance is looked up under the table
  /// lock, and the override is then called outside the lock. An unregistered pointer makes the
  /// indexer throw KeyNotFoundException.
  /// </summary>
  private static bool SwigDirectorconnect(IntPtr jarg1) {
    global::System.Runtime.InteropServices.GCHandle gch = new global::System.Runtime.InteropServices.GCHandle();
    bool vcCMRaw = false;
    lock(swigMethodTypes0_ct) {
      gch = swigMethodTypes0_ct[jarg1];
    }
    bool vcCM = ((ITCPCommunicatorProxy)gch.Target).connect();
    vcCMRaw = vcCM;
    return vcCMRaw;
  }

  /// <summary>
  /// Same lookup-and-forward pattern as the connect callback, against table 1.
  /// </summary>
  private static bool SwigDirectorcancelConnect(IntPtr jarg1) {
    global::System.Runtime.InteropServices.GCHandle gch = new global::System.Runtime.InteropServices.GCHandle();
    bool vcCMRaw = false;
    lock(swigMethodTypes1_ct) {
      gch = swigMethodTypes1_ct[jarg1];
    }
    bool vcCM = ((ITCPCommunicatorProxy)gch.Target).cancelConnect();
    vcCMRaw = vcCM;
    return vcCMRaw;
  }

  /// <summary>
  /// Same pattern against table 2.
  /// </summary>
  private static bool SwigDirectordisconnect(IntPtr jarg1) {
    global::System.Runtime.InteropServices.GCHandle gch = new global::System.Runtime.InteropServices.GCHandle();
    bool vcCMRaw = false;
    lock(swigMethodTypes2_ct) {
      gch = swigMethodTypes2_ct[jarg1];
    }
    bool vcCM = ((ITCPCommunicatorProxy)gch.Target).disconnect();
    vcCMRaw = vcCM;
    return vcCMRaw;
  }

  /// <summary>
  /// The native listener pointer is wrapped in a proxy with the ownership flag false, the flag that
  /// in this class decides whether Dispose deletes the native object.
  /// </summary>
  private static void SwigDirectorAddConnectionStateChangedListener(IntPtr jarg1, IntPtr jarg2) {
    global::System.Runtime.InteropServices.GCHandle gch = new global::System.Runtime.InteropServices.GCHandle();
    lock(swigMethodTypes3_ct) {
      gch = swigMethodTypes3_ct[jarg1];
    }
    ((ITCPCommunicatorProxy)gch.Target).addConnectionStateChangedListener(new IConnectionStateChangedListenerProxy(jarg2, false));
    return;
  }

  /// <summary>
  /// Same wrapping as the add-listener callback, against table 4.
  /// </summary>
  private static void SwigDirectorRemoveConnectionStateChangedListener(IntPtr jarg1, IntPtr jarg2) {
    global::System.Runtime.InteropServices.GCHandle gch = new global::System.Runtime.InteropServices.GCHandle();
    lock(swigMethodTypes4_ct) {
      gch = swigMethodTypes4_ct[jarg1];
    }
    ((ITCPCommunicatorProxy)gch.Target).removeConnectionStateChangedListener(new IConnectionStateChangedListenerProxy(jarg2, false));
    return;
  }

  /// <summary>
  /// The override's result is cast to int because the native side receives a plain integer.
  /// </summary>
  private static int SwigDirectorgetConnectionState(IntPtr jarg1) {
    global::System.Runtime.InteropServices.GCHandle gch = new global::System.Runtime.InteropServices.GCHandle();
    int vcCMRaw = 0;
    lock(swigMethodTypes5_ct) {
      gch = swigMethodTypes5_ct[jarg1];
    }
    int vcCM = (int)((ITCPCommunicatorProxy)gch.Target).getConnectionState();
    vcCMRaw = (int)(vcCM);
    return vcCMRaw;
  }

  /// <summary>
  /// Copies the native buffer into a fresh managed array before calling the override, so the
  /// override receives managed bytes. For example, a _size of 4 gives a 4-byte array; a _size of 0
  /// gives an empty array and copies nothing.
  /// </summary>
  private static void SwigDirectorPushMessage(IntPtr jarg1, TorvaDorCommonPINVOKE.ArrayAndSizeBundle jarg2 ) {
    global::System.Runtime.InteropServices.GCHandle gch = new global::System.Runtime.InteropServices.GCHandle();
    byte[] vcCMRaw = null;
    lock(swigMethodTypes6_ct) {
      vcCMRaw = new byte[jarg2._size];
      Marshal.Copy(jarg2._array, vcCMRaw, 0, (int)jarg2._size);
      gch = swigMethodTypes6_ct[jarg1];
    }
    ((ITCPCommunicatorProxy)gch.Target).pushMessage(vcCMRaw);
  }

  /// <summary>
  /// Wraps the listener pointer without ownership, as in the state-listener callbacks, against
  /// table 7.
  /// </summary>
  private static void SwigDirectorSetMessageReceivedListener(IntPtr jarg1, IntPtr jarg2) {
    global::System.Runtime.InteropServices.GCHandle gch = new global::System.Runtime.InteropServices.GCHandle();
    lock(swigMethodTypes7_ct) {
      gch = swigMethodTypes7_ct[jarg1];
    }
    ((ITCPCommunicatorProxy)gch.Target).setMessageReceivedListener(new IMessageReceivedListenerProxy(jarg2, false));
    return;
  }

  /// <summary>
  /// Same copy-then-forward handling as the push-message callback, against table 8.
  /// </summary>
  private static void SwigDirectorOnNewMessageReceived(IntPtr jarg1, TorvaDorCommonPINVOKE.ArrayAndSizeBundle jarg2 ) {
    global::System.Runtime.InteropServices.GCHandle gch = new global::System.Runtime.InteropServices.GCHandle();
    byte[] vcCMRaw = null;
    lock(swigMethodTypes8_ct) {
      vcCMRaw = new byte[jarg2._size];
      Marshal.Copy(jarg2._array, vcCMRaw, 0, (int)jarg2._size);
      gch = swigMethodTypes8_ct[jarg1];
    }
    ((ITCPCommunicatorProxy)gch.Target).onNewMessageReceived(vcCMRaw);
  }

  /// <summary>
  /// The string and port arrive already marshalled and are forwarded unchanged to the override
  /// found in table 9.
  /// </summary>
  private static bool SwigDirectorsetTarget(IntPtr jarg1, string jarg2, int jarg3) {
    global::System.Runtime.InteropServices.GCHandle gch = new global::System.Runtime.InteropServices.GCHandle();
    bool vcCMRaw = false;
    lock(swigMethodTypes9_ct) {
      gch = swigMethodTypes9_ct[jarg1];
    }
    bool vcCM = ((ITCPCommunicatorProxy)gch.Target).setTarget(jarg2, (int)jarg3);
    vcCMRaw = vcCM;
    return vcCMRaw;
  }

  /// <summary>
  /// Callback signatures passed to native code; the first argument is always the native pointer
  /// used as the table key.
  /// </summary>
  public delegate bool ConnectCallback(IntPtr cPtr);
  public delegate bool CancelConnectCallback(IntPtr cPtr);
  public delegate bool DisconnectCallback(IntPtr cPtr);
  public delegate void AddStateListenerCallback(IntPtr cPtr, IntPtr listener);
  public delegate void RemoveStateListenerCallback(IntPtr cPtr, IntPtr listener);
  public delegate int GetStateCallback(IntPtr cPtr);
  public delegate void PushMessageCallback(IntPtr cPtr, TorvaDorCommonPINVOKE.ArrayAndSizeBundle message);
  public delegate void SetReceivedListenerCallback(IntPtr cPtr, IntPtr listener);
  public delegate void NewMessageCallback(IntPtr cPtr, TorvaDorCommonPINVOKE.ArrayAndSizeBundle message);
  public delegate bool SetTargetCallback(IntPtr cPtr, string ipAddress, int port);

  /// <summary>
  /// Held in static fields so the delegates stay reachable, and are not collected, while native
  /// code holds pointers to them.
  /// </summary>
  private static ConnectCallback swigDelegate0 = new ConnectCallback(SwigDirectorconnect);
  private static CancelConnectCallback swigDelegate1 = new CancelConnectCallback(SwigDirectorcancelConnect);
  private static DisconnectCallback swigDelegate2 = new DisconnectCallback(SwigDirectordisconnect);
  private static AddStateListenerCallback swigDelegate3 = new AddStateListenerCallback(SwigDirectorAddConnectionStateChangedListener);
  private static RemoveStateListenerCallback swigDelegate4 = new RemoveStateListenerCallback(SwigDirectorRemoveConnectionStateChangedListener);
  private static GetStateCallback swigDelegate5 = new GetStateCallback(SwigDirectorgetConnectionState);
  private static PushMessageCallback swigDelegate6 = new PushMessageCallback(SwigDirectorPushMessage);
  private static SetReceivedListenerCallback swigDelegate7 = new SetReceivedListenerCallback(SwigDirectorSetMessageReceivedListener);
  private static NewMessageCallback swigDelegate8 = new NewMessageCallback(SwigDirectorOnNewMessageReceived);
  private static SetTargetCallback swigDelegate9 = new SetTargetCallback(SwigDirectorsetTarget);

  /// <summary>
  /// Parameter signatures used for the reflection lookup; index N matches delegate N and table N,
  /// for example index 9, with string and int, matches setTarget.
  /// </summary>
  static private Type[] swigMethodTypes0 = new Type[] {  };
  /// <summary>
  /// Shared by all instances and keyed by native pointer; every access locks the dictionary itself,
  /// since callbacks may arrive on any thread.
  /// </summary>
  static private global::System.Collections.Generic.Dictionary<IntPtr, global::System.Runtime.InteropServices.GCHandle> swigMethodTypes0_ct = new global::System.Collections.Generic.Dictionary<IntPtr, global::System.Runtime.InteropServices.GCHandle>();
  static private Type[] swigMethodTypes1 = new Type[] {  };
  static private global::System.Collections.Generic.Dictionary<IntPtr, global::System.Runtime.InteropServices.GCHandle> swigMethodTypes1_ct = new global::System.Collections.Generic.Dictionary<IntPtr, global::System.Runtime.InteropServices.GCHandle>();
  static private Type[] swigMethodTypes2 = new Type[] {  };
  static private global::System.Collections.Generic.Dictionary<IntPtr, global::System.Runtime.InteropServices.GCHandle> swigMethodTypes2_ct = new global::System.Collections.Generic.Dictionary<IntPtr, global::System.Runtime.InteropServices.GCHandle>();
  static private Type[] swigMethodTypes3 = new Type[] { typeof(IConnectionStateChangedListenerProxy) };
  static private global::System.Collections.Generic.Dictionary<IntPtr, global::System.Runtime.InteropServices.GCHandle> swigMethodTypes3_ct = new global::System.Collections.Generic.Dictionary<IntPtr, global::System.Runtime.InteropServices.GCHandle>();
  static private Type[] swigMethodTypes4 = new Type[] { typeof(IConnectionStateChangedListenerProxy) };
  static private global::System.Collections.Generic.Dictionary<IntPtr, global::System.Runtime.InteropServices.GCHandle> swigMethodTypes4_ct = new global::System.Collections.Generic.Dictionary<IntPtr, global::System.Runtime.InteropServices.GCHandle>();
  static private Type[] swigMethodTypes5 = new Type[] {  };
  static private global::System.Collections.Generic.Dictionary<IntPtr, global::System.Runtime.InteropServices.GCHandle> swigMethodTypes5_ct = new global::System.Collections.Generic.Dictionary<IntPtr, global::System.Runtime.InteropServices.GCHandle>();
  static private Type[] swigMethodTypes6 = new Type[] { typeof(byte[]) };
  static private global::System.Collections.Generic.Dictionary<IntPtr, global::System.Runtime.InteropServices.GCHandle> swigMethodTypes6_ct = new global::System.Collections.Generic.Dictionary<IntPtr, global::System.Runtime.InteropServices.GCHandle>();
  static private Type[] swigMethodTypes7 = new Type[] { typeof(IMessageReceivedListenerProxy) };
  static private global::System.Collections.Generic.Dictionary<IntPtr, global::System.Runtime.InteropServices.GCHandle> swigMethodTypes7_ct = new global::System.Collections.Generic.Dictionary<IntPtr, global::System.Runtime.InteropServices.GCHandle>();
  static private Type[] swigMethodTypes8 = new Type[] { typeof(byte[]) };
  static private global::System.Collections.Generic.Dictionary<IntPtr, global::System.Runtime.InteropServices.GCHandle> swigMethodTypes8_ct = new global::System.Collections.Generic.Dictionary<IntPtr, global::System.Runtime.InteropServices.GCHandle>();
  static private Type[] swigMethodTypes9 = new Type[] { typeof(string), typeof(int) };
  static private global::System.Collections.Generic.Dictionary<IntPtr, global::System.Runtime.InteropServices.GCHandle> swigMethodTypes9_ct = new global::System.Collections.Generic.Dictionary<IntPtr, global::System.Runtime.InteropServices.GCHandle>();
}

}
