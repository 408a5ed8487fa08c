/*
 * Wraps an unmanaged RTCM transformation listener so that .NET code can call its two update
 * handlers and receive them back from unmanaged code when a subclass overrides them. The public
 * constructor creates the unmanaged object, registers the instance for each handler a subclass
 * overrides, then hands two static callback delegates to the unmanaged side. Those callbacks look
 * up the listener by its unmanaged pointer, recover the managed instance through a weak handle and
 * call its override with a wrapper of the argument. Dispose deletes an owned unmanaged object and
 * removes its registrations.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
    public class IRTCMOnlineTransformationListenerProxy : IDisposable {
        /// <summary>
        /// HandleRef keeps this wrapper reachable until each P/Invoke call that receives it
        /// returns.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper must delete the unmanaged object. Dispose clears it before
        /// deleting, so a later Dispose or the finalizer never deletes twice.
        /// </summary>
        protected bool swigCMemOwn;
        private GCHandle swigSelfHandle;
        /// <summary>
        /// Kept in static fields for the life of the type, so the delegates passed to
        /// director_connect stay reachable for every instance.
        /// </summary>
        private static ParametersUpdateCallback parametersUpdateDelegate;
        private static GridResidualsUpdateCallback gridResidualsUpdateDelegate;
        private static Type[] parametersUpdateTypes;
        /// <summary>
        /// Maps an unmanaged listener pointer to a weak handle on its managed wrapper. Only
        /// instances whose subclass overrides onDatumRtcmParametersUpdate are added.
        /// </summary>
        private static Dictionary<IntPtr, GCHandle> parametersUpdateInstances;
        private static Type[] gridResidualsUpdateTypes;
        private static Dictionary<IntPtr, GCHandle> gridResidualsUpdateInstances;

        static IRTCMOnlineTransformationListenerProxy() {
            parametersUpdateDelegate = new ParametersUpdateCallback(OnParametersUpdateCallback);
            gridResidualsUpdateDelegate = new GridResidualsUpdateCallback(OnGridResidualsUpdateCallback);
            parametersUpdateTypes = new Type[] { typeof(DatumRtcmParametersUpdateProxy) };
            parametersUpdateInstances = new Dictionary<IntPtr, GCHandle>();
            gridResidualsUpdateTypes = new Type[] { typeof(DatumRtcmGridResidualsUpdateProxy) };
            gridResidualsUpdateInstances = new Dictionary<IntPtr, GCHandle>();
        }

        /// <summary>
        /// Wraps an existing pointer only. No callbacks are registered, so overrides on such a
        /// wrapper are not reached through the static callbacks.
        /// </summary>
        internal IRTCMOnlineTransformationListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef HandleOf(IRTCMOnlineTransformationListenerProxy obj) {
            if (obj != null)
                return obj.swigCPtr;
            // A null wrapper is passed to unmanaged calls as a zero pointer.
            return new HandleRef(null, IntPtr.Zero);
        }

        ~IRTCMOnlineTransformationListenerProxy() {
            this.Dispose();
        }

        public virtual void Dispose() {
            lock (this) {
                if (this.swigCPtr.Handle != IntPtr.Zero) {
                    if (this.swigCMemOwn) {
                        this.swigCMemOwn = false;
                        // ReleaseInstances must run before swigCPtr is zeroed on the next step,
                        // because it removes map entries by the pointer value.
                        NativeGnss.CSharp_delete_IRTCMOnlineTransformationListenerProxy(this.swigCPtr);
                        this.ReleaseInstances();
                    }
                    // Zeroed even when the object is not owned, so the wrapper stops referring to
                    // it.
                    this.swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        public override bool Equals(object obj) {
            IRTCMOnlineTransformationListenerProxy other = obj as IRTCMOnlineTransformationListenerProxy;
            if (other == null)
                return false;
            // Wrappers around the same unmanaged object compare equal, whichever wrapper instances
            // they are.
            return other.swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
        }

        public override int GetHashCode() {
            // The 64-bit pointer is truncated, so 0x100000005 hashes to 5, the same as a pointer
            // of 5.
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        public virtual void onDatumRtcmParametersUpdate(DatumRtcmParametersUpdateProxy parameters) {
            NativeGnss.CSharp_IRTCMOnlineTransformationListenerProxy_onDatumRtcmParametersUpdate(this.swigCPtr, DatumRtcmParametersUpdateProxy.GetCPtr(parameters));
            // Failures on the unmanaged side are left as a pending exception and rethrown here as
            // a managed exception.
            if (NativeGnss.PendingException.HasPendingException)
                throw NativeGnss.PendingException.TakePendingException();
        }

        public virtual void onDatumRtcmGridResidualsUpdate(DatumRtcmGridResidualsUpdateProxy residuals) {
            NativeGnss.CSharp_IRTCMOnlineTransformationListenerProxy_onDatumRtcmGridResidualsUpdate(this.swigCPtr, DatumRtcmGridResidualsUpdateProxy.GetCPtr(residuals));
            if (NativeGnss.PendingException.HasPendingException)
                throw NativeGnss.PendingException.TakePendingException();
        }

        /// <summary>
        /// The new unmanaged object is owned by this wrapper. The pending-exception check runs
        /// before connecting, so a failed creation never registers callbacks.
        /// </summary>
        public IRTCMOnlineTransformationListenerProxy() : this(NativeGnss.CSharp_new_IRTCMOnlineTransformationListenerProxy(), true) {
            if (NativeGnss.PendingException.HasPendingException)
                throw NativeGnss.PendingException.TakePendingException();
            this.SwigDirectorConnect();
        }

        private void SwigDirectorConnect() {
            // The handle is weak, so the registry alone does not keep the listener alive. If the
            // object is collected, handle.Target becomes null and a later callback is ignored.
            this.swigSelfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
            if (this.SwigDerivedClassHasMethod("onDatumRtcmParametersUpdate", parametersUpdateTypes)) {
                lock (parametersUpdateInstances) {
                    // Dictionary.Add throws if this pointer is already registered.
                    parametersUpdateInstances.Add(this.swigCPtr.Handle, this.swigSelfHandle);
                }
            }
            if (this.SwigDerivedClassHasMethod("onDatumRtcmGridResidualsUpdate", gridResidualsUpdateTypes)) {
                lock (gridResidualsUpdateInstances) {
                    gridResidualsUpdateInstances.Add(this.swigCPtr.Handle, this.swigSelfHandle);
                }
            }
            // Both delegates are passed even when neither handler is overridden; their callbacks
            // then find no entry and return.
            NativeGnss.CSharp_IRTCMOnlineTransformationListenerProxy_director_connect(this.swigCPtr, parametersUpdateDelegate, gridResidualsUpdateDelegate);
        }

        private void ReleaseInstances() {
            lock (parametersUpdateInstances) {
                parametersUpdateInstances.Remove(this.swigCPtr.Handle);
            }
            lock (gridResidualsUpdateInstances) {
                gridResidualsUpdateInstances.Remove(this.swigCPtr.Handle);
            }
        }

        private bool SwigDerivedClassHasMethod(string methodName, Type[] parameterTypes) {
            // GetMethods includes inherited methods, so an override declared on any subclass level
            // is found.
            MethodInfo[] methods = this.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            MethodInfo found = null;
            for (int index = 0; index < methods.Length; index++) {
                MethodInfo method = methods[index];
                if (method.Name != methodName)
                    continue;
                ParameterInfo[] parameters = method.GetParameters();
                if (parameters == null || parameters.Length != parameterTypes.Length)
                    continue;
                bool matches = true;
                for (int position = 0; position < parameters.Length; position++) {
                    // Types must match exactly; an overload taking a base or derived parameter
                    // type does not count.
                    if (parameters[position].ParameterType != parameterTypes[position]) {
                        matches = false;
                        break;
                    }
                }
                if (matches) {
                    found = method;
                    break;
                }
            }
            // Only a method declared on a subclass counts. GetMethods includes inherited members,
            // but the base class's own virtual method does not pass this test, so the check is
            // false when a subclass does not override the handler.
            return found != null && found.DeclaringType.IsSubclassOf(typeof(IRTCMOnlineTransformationListenerProxy));
        }

        private static void OnParametersUpdateCallback(IntPtr cPtr, IntPtr parameters) {
            GCHandle handle;
            lock (parametersUpdateInstances) {
                // A callback for a pointer that was never registered or has already been removed
                // in ReleaseInstances is ignored. The lock is held only for the lookup, not for
                // the handler call.
                if (!parametersUpdateInstances.TryGetValue(cPtr, out handle))
                    return;
            }
            // Target is null once the weak handle's object has been collected, and the callback
            // then does nothing.
            IRTCMOnlineTransformationListenerProxy listener = handle.Target as IRTCMOnlineTransformationListenerProxy;
            // The unmanaged argument is wrapped with false as the ownership flag, the same flag
            // this class's own constructor uses for an object it does not own.
            if (listener != null)
                listener.onDatumRtcmParametersUpdate(new DatumRtcmParametersUpdateProxy(parameters, false));
        }

        private static void OnGridResidualsUpdateCallback(IntPtr cPtr, IntPtr residuals) {
            GCHandle handle;
            lock (gridResidualsUpdateInstances) {
                // An unknown or already released pointer is ignored, as in
                // OnParametersUpdateCallback.
                if (!gridResidualsUpdateInstances.TryGetValue(cPtr, out handle))
                    return;
            }
            IRTCMOnlineTransformationListenerProxy listener = handle.Target as IRTCMOnlineTransformationListenerProxy;
            if (listener != null)
                listener.onDatumRtcmGridResidualsUpdate(new DatumRtcmGridResidualsUpdateProxy(residuals, false));
        }

        /// <summary>
        /// cPtr is the listener's unmanaged pointer, which the callbacks use as the map key.
        /// </summary>
        public delegate void ParametersUpdateCallback(IntPtr cPtr, IntPtr parameters);
        public delegate void GridResidualsUpdateCallback(IntPtr cPtr, IntPtr residuals);
    }
}
