/*
 * Wraps a native dial-in status listener so managed code can call into it and also receive its
 * callbacks. The public constructor creates and owns the native object, then wires up callbacks.
 * It stores a weak handle to the wrapper in a static map keyed by native pointer, but only when a
 * subclass overrides onDialInStatusChanged, and it hands one shared static delegate to native
 * code. When native code fires, that delegate looks the pointer up in the map and forwards the
 * call to the managed override. Dispose deletes the owned native object and removes the map entry.
 */
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
            
public class IDialInStatusListenerProxy : System.IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper reachable during any native call that takes it; it is set to
  /// a zero pointer on Dispose.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Cleared before the native delete, so a second Dispose does not delete again.
  /// </summary>
  protected bool swigCMemOwn;

  public delegate void SwigDelegateIDialInStatusListenerProxy_0(System.IntPtr jarg1, System.IntPtr jarg2);

  /// <summary>
  /// One static delegate serves every instance and stays reachable through this static field.
  /// </summary>
  private static SwigDelegateIDialInStatusListenerProxy_0 swigDelegate0 = new SwigDelegateIDialInStatusListenerProxy_0(SwigDirectorMethodOnDialInStatusChanged);
  /// <summary>
  /// Parameter list that the reflection check compares an override against.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(DialInStatusUpdateProxy) };
  /// <summary>
  /// Shared by all instances and threads; every access locks the dictionary itself.
  /// </summary>
  private static System.Collections.Generic.Dictionary<System.IntPtr, System.Runtime.InteropServices.GCHandle> swigHandles = new System.Collections.Generic.Dictionary<System.IntPtr, System.Runtime.InteropServices.GCHandle>();
  /// <summary>
  /// Weak, so the wrapper can still be collected; a callback arriving afterwards finds a null
  /// target.
  /// </summary>
  private System.Runtime.InteropServices.GCHandle swigGCHandle;

  internal IDialInStatusListenerProxy(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef GetHandle(IDialInStatusListenerProxy obj) {
    // A null wrapper becomes a zero pointer for native calls.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDialInStatusListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // Serializes Dispose calls so the ownership flag and the pointer are checked and cleared only
    // once.
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_IDialInStatusListenerProxy(swigCPtr);
          // Within this class, only the public constructor registers a handle, and it always owns
          // the native object.
          ResetCallbacks();
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    IDialInStatusListenerProxy idi = obj as IDialInStatusListenerProxy;
    if (idi == null)
      return false;
    // Wrappers of the same native object compare equal.
    return swigCPtr.Handle == idi.swigCPtr.Handle;
  }

	public override int GetHashCode() {
	  // In the default unchecked context the cast keeps the low 32 bits, so 0x100000010 hashes to
	  // 0x10.
	  return (int)swigCPtr.Handle.ToInt64();
	}

  public virtual void onDialInStatusChanged(DialInStatusUpdateProxy dialInStatusUpdate) {
    // A subclass override that calls base reaches the native implementation through this call.
    NativeGnss.CSharp_IDialInStatusListenerProxy_onDialInStatusChanged(swigCPtr, DialInStatusUpdateProxy.GetCPtr(dialInStatusUpdate));
    // An error that native code recorded during the call is rethrown here as a managed exception.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// The pending exception is checked before SetupCallbacks, so a failed native construction
  /// registers nothing.
  /// </summary>
  public IDialInStatusListenerProxy() : this(NativeGnss.CSharp_new_IDialInStatusListenerProxy(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    SetupCallbacks();
  }

  private void SetupCallbacks() {
    System.Runtime.InteropServices.GCHandle weakHandle;
    weakHandle = System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
    swigGCHandle = weakHandle;
    // Registers only when the reflection check finds an
    // onDialInStatusChanged(DialInStatusUpdateProxy) overload declared on a subclass.
    bool Director_HasEquMapping = CheckMethodMapsToOverload("onDialInStatusChanged", swigMethodTypes0);
    if (Director_HasEquMapping) {
       System.Collections.Generic.Dictionary<System.IntPtr, System.Runtime.InteropServices.GCHandle> handleMap;
       handleMap = swigHandles;
       lock(handleMap)
       {
        // Dictionary.Add throws if this pointer is already registered.
        swigHandles.Add(swigCPtr.Handle, swigGCHandle);
       }
    }
    // Runs even without an override; native calls for this pointer then miss the lookup in the
    // static handler.
    NativeGnss.CSharp_IDialInStatusListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void ResetCallbacks() {
    System.Collections.Generic.Dictionary<System.IntPtr, System.Runtime.InteropServices.GCHandle> handleMap;
    handleMap = swigHandles;
    lock(handleMap)
    {
     swigHandles.Remove(swigCPtr.Handle);
    }
  }

  private bool CheckMethodMapsToOverload(string methodName, System.Type[] methodParameters) {
    System.Reflection.MethodInfo selectedMethod = null;
    // GetType returns the runtime subclass, so its overrides are included.
    System.Reflection.MethodInfo[] methods = GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic |System.Reflection.BindingFlags.Instance);
    for (int i = 0; i < methods.Length; i++) {
      if (methods[i].Name == methodName) {
          System.Reflection.ParameterInfo[] methodParams = methods[i].GetParameters();
          if (methodParams != null && methodParams.Length == methodParameters.Length) {
            bool foundMapping = true;
            for (int j = 0; j < methodParams.Length && foundMapping; j++)
              if (methodParams[j].ParameterType != methodParameters[j]) {
                foundMapping = false;
                break;
              }

            if (foundMapping) {
              selectedMethod = methods[i];
              break;
            }
          }
      }
    }
    // Returns false for a plain instance, because the base declaration is not a subclass of
    // itself.
    return selectedMethod != null && selectedMethod.DeclaringType.IsSubclassOf(typeof(IDialInStatusListenerProxy));
  }

  /// <summary>
  /// Called from native code; the handler runs outside the lock, so a handler that blocks does not
  /// block other listeners' callbacks.
  /// </summary>
  private static void SwigDirectorMethodOnDialInStatusChanged(System.IntPtr cObj, System.IntPtr dialInStatusUpdate) {
    IDialInStatusListenerProxy obj;
    System.Runtime.InteropServices.GCHandle gcHandle;
    System.Collections.Generic.Dictionary<System.IntPtr, System.Runtime.InteropServices.GCHandle> handleMap;
    handleMap = swigHandles;
    lock(handleMap)
    {
     // A cObj that was never registered or was already removed is ignored.
     if (!swigHandles.TryGetValue(cObj, out gcHandle))
       return;
    }
    // Null once the wrapper has been collected.
    obj = (IDialInStatusListenerProxy)gcHandle.Target;
    if (obj != null)
      obj.onDialInStatusChanged(new DialInStatusUpdateProxy(dialInStatusUpdate, false));
  }

}
}
