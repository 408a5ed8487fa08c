/*
 * Lets managed code receive connection-state change notifications from native code. The
 * parameterless constructor creates the native listener and then connects it. If a subclass
 * overrides onConnectionStateChanged, a weak handle to this object is stored in the static
 * directorHandles map under its native pointer. The shared static delegate is then passed to the
 * native connect call. When native code raises a change, SwigDirectorOnConnectionStateChanged
 * looks up the handle by pointer and calls the managed override. Dispose deletes an owned native
 * object and removes its map entry.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;

    public class IConnectionStateChangedListenerProxy : IDisposable
    {
        public delegate void SwigDelegateIConnectionStateChangedListenerProxy_0(IntPtr cPtr, int state);

        /// <summary>
        /// Because it is held in a static field, the one delegate instance handed to every
        /// director_connect call stays reachable for the life of the process, whatever happens to
        /// individual listeners.
        /// </summary>
        private static SwigDelegateIConnectionStateChangedListenerProxy_0 onConnectionStateChangedDelegate = new SwigDelegateIConnectionStateChangedListenerProxy_0(SwigDirectorOnConnectionStateChanged);

        private HandleRef swigCPtr;

        protected bool swigCMemOwn;

        /// <summary>
        /// The handle is weak, so the map does not keep the listener alive; once the listener is
        /// collected, Target returns null.
        /// </summary>
        private GCHandle selfHandle;

        /// <summary>
        /// The override must match this signature exactly: one ConnectionStateProxy parameter.
        /// </summary>
        private static Type[] onConnectionStateChangedArgTypes = new Type[] { typeof(ConnectionStateProxy) };

        /// <summary>
        /// Keyed by native pointer and shared by all instances; every Add, Remove and lookup below
        /// locks on it.
        /// </summary>
        private static Dictionary<IntPtr, GCHandle> directorHandles = new Dictionary<IntPtr, GCHandle>();

        /// <summary>
        /// Wraps an existing native pointer without connecting it, so no callback routing is set up
        /// for instances built this way.
        /// </summary>
        public IConnectionStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(IConnectionStateChangedListenerProxy obj)
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~IConnectionStateChangedListenerProxy()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            lock (this)
            {
                if (swigCPtr.Handle != IntPtr.Zero)
                {
                    if (swigCMemOwn)
                    {
                        {
                            swigCMemOwn = false;
                            TorvaDorCommonPINVOKE.delete_IConnectionStateChangedListenerProxy(swigCPtr);
                        }

                        // The entry is removed only when this wrapper owned the native object,
                        // which is true for objects built by the parameterless constructor.
                        SwigDirectorDisconnect();
                    }

                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }

                GC.SuppressFinalize(this);
            }
        }

        public override bool Equals(object obj)
        {
            bool result;
            IConnectionStateChangedListenerProxy other = obj as IConnectionStateChangedListenerProxy;
            if (other != null)
            {
                result = swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64();
            }
            else
            {
                result = false;
            }

            return result;
        }

        public override int GetHashCode()
        {
            return (int)swigCPtr.Handle.ToInt64();
        }

        public virtual void onConnectionStateChanged(ConnectionStateProxy state)
        {
            // The state enum crosses the boundary as its int value, and the callback below casts
            // it back.
            TorvaDorCommonPINVOKE.IConnectionStateChangedListenerProxy_onConnectionStateChanged(swigCPtr, (int)state);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending)
            {
                throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            }
        }

        /// <summary>
        /// The native object is created first. If that call left a pending exception, the throw
        /// happens before any handle is allocated or registered.
        /// </summary>
        public IConnectionStateChangedListenerProxy() : this(TorvaDorCommonPINVOKE.new_IConnectionStateChangedListenerProxy(), true)
        {
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending)
            {
                throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            }

            SwigDirectorConnect();
        }

        private void SwigDirectorConnect()
        {
            var handle = GCHandle.Alloc(this, GCHandleType.Weak);
            selfHandle = handle;
            if (SwigDerivedClassHasMethod("onConnectionStateChanged", onConnectionStateChangedArgTypes))
            {
                lock (directorHandles)
                {
                    // Dictionary.Add throws if the pointer is already a key, so each native
                    // pointer can hold only one registration at a time.
                    directorHandles.Add(swigCPtr.Handle, selfHandle);
                }
            }

            TorvaDorCommonPINVOKE.IConnectionStateChangedListenerProxy_director_connect(swigCPtr, onConnectionStateChangedDelegate);
        }

        private void SwigDirectorDisconnect()
        {
            lock (directorHandles)
            {
                directorHandles.Remove(swigCPtr.Handle);
            }
        }

        private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes)
        {
            MethodInfo methodInfo = null;
            // GetType() returns the runtime type, so overrides declared in subclasses are found.
            // Among several methods with the same name, the first one with matching parameter
            // types wins.
            MethodInfo[] methods = GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (MethodInfo mi in methods)
            {
                if (mi.Name == methodName)
                {
                    ParameterInfo[] parameters = mi.GetParameters();
                    if (parameters != null && parameters.Length == methodTypes.Length)
                    {
                        bool matches = true;
                        for (int i = 0; i < parameters.Length; i++)
                        {
                            if (parameters[i].ParameterType != methodTypes[i])
                            {
                                matches = false;
                                break;
                            }
                        }

                        if (matches)
                        {
                            methodInfo = mi;
                            break;
                        }
                    }
                }
            }

            // The declaring type check ensures the match is an override of it in a derived class.
            return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IConnectionStateChangedListenerProxy));
        }

        private static void SwigDirectorOnConnectionStateChanged(IntPtr cPtr, int state)
        {
            GCHandle handle;
            lock (directorHandles)
            {
                // The indexer throws for an unregistered pointer. Only the lookup runs under the
                // lock, so a handler may construct or dispose a listener.
                handle = directorHandles[cPtr];
            }

            // A null target means the listener has already been collected, so the notification is
            // dropped.
            IConnectionStateChangedListenerProxy target = (IConnectionStateChangedListenerProxy)handle.Target;
            if (target != null)
            {
                // Virtual dispatch runs the subclass override, with the int cast back to
                // ConnectionStateProxy.
                target.onConnectionStateChanged((ConnectionStateProxy)state);
            }
        }
    }
}
