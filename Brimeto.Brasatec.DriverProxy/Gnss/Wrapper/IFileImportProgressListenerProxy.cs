/*
 * Wraps a native file-import progress listener so that native code can call back into a managed
 * subclass. The public constructor creates and owns the native object, then connects callbacks: it
 * takes a weak handle to itself and, only if a subclass overrides
 * onFileImportProgressUpdate(FileImportProgressProxy), maps the native pointer to that handle in a
 * static registry. Native code invokes the shared static delegate, which looks up the pointer,
 * resolves the weak handle and calls the override. Dispose deletes an owned native object and
 * removes its registry entry. After native calls that may fail, PendingException is checked and
 * any stored error is rethrown as a managed exception.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  using global::System.Runtime.InteropServices;

  public class IFileImportProgressListenerProxy : global::System.IDisposable {
    /// <summary>
    /// Native object address; HandleRef keeps this wrapper reachable for the duration of each
    /// native call that receives it.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native object; it is cleared before the delete so the
    /// delete runs at most once.
    /// </summary>
    protected bool swigCMemOwn;
    /// <summary>
    /// Weak handle, so the registry does not keep the listener alive; the caller must hold a
    /// reference for callbacks to reach it.
    /// </summary>
    private global::System.Runtime.InteropServices.GCHandle swigSelfHandle;

    internal IFileImportProgressListenerProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
      this.swigCMemOwn = cMemoryOwn;
      this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef ToHandleRef(global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IFileImportProgressListenerProxy obj) {
      // A null wrapper is passed to native code as a zero pointer.
      return obj != null ? obj.swigCPtr : new global::System.Runtime.InteropServices.HandleRef((object) null, global::System.IntPtr.Zero);
    }

    ~IFileImportProgressListenerProxy() {
      this.Dispose();
    }

    public virtual void Dispose() {
      // Repeated calls are harmless: after the first call the handle is zero and only
      // SuppressFinalize runs again.
      lock (this) {
        if (this.swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (this.swigCMemOwn) {
            this.swigCMemOwn = false;
            global::App.ElectronicBubble.NativeGnss.CSharp_delete_IFileImportProgressListenerProxy(this.swigCPtr);
            // Must run before the pointer is cleared below, because the registry key is the
            // current handle; reversing the order would try to remove key zero and leave the
            // entry.
            this.SwigDirectorDisconnect();
          }
          this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef((object) null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
      }
    }

    public override bool Equals(object obj) {
      global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IFileImportProgressListenerProxy other = obj as global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IFileImportProgressListenerProxy;
      if (other == null) {
        return false;
      }
      // Equality is by native address, so two wrappers over the same native object compare equal.
      return other.swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }

    public override int GetHashCode() {
      // On 64-bit the address is truncated to 32 bits; equal wrappers still get equal hashes.
      return (int) this.swigCPtr.Handle.ToInt64();
    }

    public virtual void onFileImportProgressUpdate(global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.FileImportProgressProxy fileImportProgress) {
      // When not overridden, this forwards the call to the native implementation.
      global::App.ElectronicBubble.NativeGnss.CSharp_IFileImportProgressListenerProxy_onFileImportProgressUpdate(this.swigCPtr, global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.FileImportProgressProxy.GetProgressHandle(fileImportProgress));
      if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) {
        throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
      }
    }

    /// <summary>
    /// Order matters: the native object must exist and report no error before connecting, since
    /// connecting registers its address.
    /// </summary>
    public IFileImportProgressListenerProxy() : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_IFileImportProgressListenerProxy(), true) {
      if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) {
        throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
      }
      this.SwigDirectorConnect();
    }

    private void SwigDirectorConnect() {
      this.swigSelfHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(this, global::System.Runtime.InteropServices.GCHandleType.Weak);
      // A plain base-class instance is not registered, so callbacks for it are dropped by the
      // lookup in the static callback.
      if (this.SwigDerivedClassHasMethod("onFileImportProgressUpdate", swigMethodTypes0)) {
        lock (swigDirectorInstances) {
          swigDirectorInstances.Add(this.swigCPtr.Handle, this.swigSelfHandle);
        }
      }
      global::App.ElectronicBubble.NativeGnss.CSharp_IFileImportProgressListenerProxy_director_connect(this.swigCPtr, swigDelegate0);
    }

    private void SwigDirectorDisconnect() {
      lock (swigDirectorInstances) {
        swigDirectorInstances.Remove(this.swigCPtr.Handle);
      }
    }

    private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
      // Searches this runtime type's instance methods for one with the exact name and parameter
      // types, for example onFileImportProgressUpdate(FileImportProgressProxy).
      global::System.Reflection.MethodInfo[] methods = this.GetType().GetMethods(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic);
      global::System.Reflection.MethodInfo methodInfo = null;
      foreach (global::System.Reflection.MethodInfo method in methods) {
        if (method.Name != methodName) {
          continue;
        }
        global::System.Reflection.ParameterInfo[] parameters = method.GetParameters();
        if (parameters == null || parameters.Length != methodTypes.Length) {
          continue;
        }
        bool parametersMatch = true;
        for (int i = 0; i < parameters.Length; i++) {
          if (parameters[i].ParameterType != methodTypes[i]) {
            parametersMatch = false;
            break;
          }
        }
        if (parametersMatch) {
          methodInfo = method;
          break;
        }
      }
      // The declaring type must be a subclass of this class.
      return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IFileImportProgressListenerProxy));
    }

    /// <summary>
    /// Entry point native code calls through swigDelegate0; objectHandle is the listener's native
    /// address used as the registry key.
    /// </summary>
    private static void SwigDirectorOnFileImportProgressUpdate(global::System.IntPtr objectHandle, global::System.IntPtr fileImportProgress) {
      global::System.Runtime.InteropServices.GCHandle handle;
      lock (swigDirectorInstances) {
        // A pointer that was never registered or was already removed is ignored.
        if (!swigDirectorInstances.TryGetValue(objectHandle, out handle)) {
          return;
        }
      }
      // The handler runs outside the lock; a collected listener is skipped.
      global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IFileImportProgressListenerProxy target = handle.Target as global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IFileImportProgressListenerProxy;
      if (target != null) {
        // The progress wrapper is created non-owning, so disposing it never deletes the native
        // progress object.
        target.onFileImportProgressUpdate(new global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.FileImportProgressProxy(fileImportProgress, false));
      }
    }

    /// <summary>
    /// Held in a static field so the delegate passed to native code stays reachable and is not
    /// collected while native code can call it.
    /// </summary>
    private static global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IFileImportProgressListenerProxy.ProgressUpdateCallback swigDelegate0 = new global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IFileImportProgressListenerProxy.ProgressUpdateCallback(SwigDirectorOnFileImportProgressUpdate);
    private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.FileImportProgressProxy) };
    /// <summary>
    /// Registry shared by all instances, keyed by native address; every access takes a lock on it.
    /// </summary>
    private static global::System.Collections.Generic.Dictionary<global::System.IntPtr, global::System.Runtime.InteropServices.GCHandle> swigDirectorInstances = new global::System.Collections.Generic.Dictionary<global::System.IntPtr, global::System.Runtime.InteropServices.GCHandle>();

    public delegate void ProgressUpdateCallback(global::System.IntPtr objectHandle, global::System.IntPtr fileImportProgress);
  }
}
