namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

/// <summary>
/// IDeleteFilesProgressListener provides functionality to register/unregister a ProgressListener and defines interface
/// for to get a notification of progress events from IDeleteFiles interface.
/// </summary>
public class IDeleteFilesProgressListenerProxy : IDisposable {
  /// <summary>
  /// Holds the same pointer-and-ownership pattern as the datum wrapper, plus the weak self handle
  /// used for callbacks.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// The weak handle lets native callbacks find this object without keeping it alive. It is
  /// allocated on connect and never freed in the shown code.
  /// </summary>
  private GCHandle swigSelfHandle;

  /// <summary>
  /// Wrappers built through this constructor do not connect the director, so native callbacks never
  /// reach their overrides.
  /// </summary>
  internal IDeleteFilesProgressListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IDeleteFilesProgressListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDeleteFilesProgressListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            NativeGnss.CSharp_delete_IDeleteFilesProgressListener(swigCPtr);
            // The registry entry is removed only when this wrapper owned the native object. It
            // runs after the native delete, so the native side can no longer call back through the
            // removed key.
            SwigDirectorDisconnect();
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
  }

  public override bool Equals(object obj) {
      bool r;
      if (!(obj is IDeleteFilesProgressListenerProxy)) {
          r = false;
      } else {
          IntPtr mk = swigCPtr.Handle;
          IntPtr ml = ((IDeleteFilesProgressListenerProxy)obj).swigCPtr.Handle;
          r = (mk.ToInt64() == ml.ToInt64());
      }
      return r;
  }

  public override int GetHashCode(){
      return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Notification for the progress of the delete operation
  /// </summary>
  /// <parameter name="deleteProgress">
  /// It holds the update for the delete process
  /// </parameter>
  public virtual void onDeleteProgressUpdate(DeleteFilesProgressProxy deleteProgress) {
    // Calling the base method forwards to the native implementation. The progress wrapper passed
    // in is not owned here.
    NativeGnss.CSharp_IDeleteFilesProgressListener_onDeleteProgressUpdate(swigCPtr, DeleteFilesProgressProxy.GetCPtr(deleteProgress));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// The public constructor creates and owns a new native listener, then connects the director so
  /// overrides in subclasses receive native callbacks.
  /// </summary>
  public IDeleteFilesProgressListenerProxy() : this(NativeGnss.CSharp_new_IDeleteFilesProgressListener(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // A weak handle does not keep the listener alive. If the listener is collected, its entry
    // holds a dead target until Dispose removes it.
    swigSelfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // The object is registered only when the method found is declared on a subclass. Without a
    // registration, a callback for this pointer is ignored.
    if (SwigDirectorMethodExists("onDeleteProgressUpdate", SwigMethodTypesIDeleteFilesProgressListenerProxy_onDeleteProgressUpdate)) {
      lock (swigDelegatesIDeleteFilesProgressListenerProxy_0) {
        // Keys are native addresses. Registering a second wrapper with the same address throws,
        // because Dictionary.Add rejects duplicate keys.
        swigDelegatesIDeleteFilesProgressListenerProxy_0.Add(swigCPtr.Handle, swigSelfHandle);
      }
    }
    // The static delegate is passed to native code. Keeping it in a static field stops the
    // collector from reclaiming it while native code can still call it.
    NativeGnss.CSharp_IDeleteFilesProgressListener_director_connect(swigCPtr, onDeleteProgressUpdateDelegate);
  }

  private void SwigDirectorDisconnect() {
    lock (swigDelegatesIDeleteFilesProgressListenerProxy_0) {
      swigDelegatesIDeleteFilesProgressListenerProxy_0.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDirectorMethodExists(string methodName, Type[] methodTypes){
      System.Reflection.MethodInfo found = null;
      // Non-public instance methods are searched too, so a matching method declared with any
      // visibility is found by name and exact parameter types.
      System.Reflection.MethodInfo[] methods = GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
      foreach (System.Reflection.MethodInfo method in methods) {
        if (method.Name != methodName)
          continue;
        System.Reflection.ParameterInfo[] parameters = method.GetParameters();
        if (parameters == null || parameters.Length != methodTypes.Length)
          continue;
        bool matches = true;
        for (int i = 0; i < parameters.Length; i++) {
          // Parameter types must match exactly. A derived or base parameter type counts as a
          // different method.
          if (parameters[i].ParameterType != methodTypes[i]) {
            matches = false;
            break;
          }
        }
        if (matches) {
          found = method;
          break;
        }
      }
      // DeclaringType is the type that declares the override found, so any subclass override
      // passes this check and this class's own method does not.
      return found != null && found.DeclaringType.IsSubclassOf(typeof(IDeleteFilesProgressListenerProxy));
  }

  private static void SwigDirectorIDeleteFilesProgressListenerProxy_onDeleteProgressUpdateDelegate(IntPtr objectRef, IntPtr jarg2) {
      GCHandle objectHandle;
      lock (swigDelegatesIDeleteFilesProgressListenerProxy_0) {
        // Only the lookup runs under the registry lock. An unregistered pointer is ignored, and so
        // is a collected listener, whose Target is null.
        if (!swigDelegatesIDeleteFilesProgressListenerProxy_0.TryGetValue(objectRef, out objectHandle))
          return;
      }
      IDeleteFilesProgressListenerProxy target = objectHandle.Target as IDeleteFilesProgressListenerProxy;
      if (target != null)
        target.onDeleteProgressUpdate(new DeleteFilesProgressProxy(jarg2, false));
  }

  /// <summary>
  /// A static field roots this delegate for the lifetime of the type, so native code always holds a
  /// live function pointer.
  /// </summary>
  private static SwigDelegateIDeleteFilesProgressListenerProxy_0 onDeleteProgressUpdateDelegate = new SwigDelegateIDeleteFilesProgressListenerProxy_0(SwigDirectorIDeleteFilesProgressListenerProxy_onDeleteProgressUpdateDelegate);
  private static Type[] SwigMethodTypesIDeleteFilesProgressListenerProxy_onDeleteProgressUpdate = new Type[] { typeof(DeleteFilesProgressProxy) };
  /// <summary>
  /// This registry is shared by all instances and maps native addresses to listeners. Every access
  /// takes a lock on it.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> swigDelegatesIDeleteFilesProgressListenerProxy_0 = new Dictionary<IntPtr, GCHandle>();
  public delegate void SwigDelegateIDeleteFilesProgressListenerProxy_0(IntPtr receiver0, IntPtr value0);
}

}
