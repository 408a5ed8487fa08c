/*
 * Carries errors and strings between a native GNSS library and managed code, and wraps native
 * update objects. When NativeGnss is first used, its static constructor creates the three callback
 * holders, and each holder registers delegates with the native library. The native side reports an
 * error by calling one of these delegates, which stores a managed exception for the current thread
 * in PendingException. Each wrapped call then checks HasPendingException and throws
 * TakePendingException, so every stored error is taken before the next one is set.
 * InterfaceTypeMap and ParityMap pair managed enumeration values with their proxy counterparts.
 */
namespace App.ElectronicBubble {
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Erstellt von SWIG ... Nicht bearbeiten.
    ///</summary>
    internal partial class NativeGnss {
        
        /// <summary>
        /// Holds at most one unthrown exception per thread, plus a count of pending exceptions
        /// across all threads. Error callbacks fill it, and wrappers drain it right after each
        /// native call.
        /// </summary>
        public class PendingException {
            
            /// <summary>
            /// ThreadStatic gives every thread its own slot, so a native error raised on one thread
            /// is rethrown only on that thread.
            /// </summary>
            [System.ThreadStatic]
            private static System.Exception pendingException;
            
            /// <summary>
            /// This count is shared by all threads and changed only under the lock on
            /// typeof(NativeGnss). It counts slots that are set but not yet taken.
            /// </summary>
            private static int pendingCount = 0;
            
            /// <summary>
            ///Überprüft, ob eine unverwaltete Ausnahme ansteht.
            ///</summary>
            public static bool HasPendingException {
                // Both conditions must hold. Example: thread A stores an error, so the count is 1.
                // Thread B's own slot is still null, so on thread B this returns false and only
                // thread A sees true.
                get {
                    if (((pendingException != null) 
                                && (pendingCount > 0))) {
                        return true;
                    }
                    else {
                        return false;
                    }
                }
            }
            
            /// <summary>
            ///Speicher Ausnahmen ein.
            ///Diese Methode wird von anderen generierten SWIG-Merkmalsklassen aufgerufen.
            ///</summary>
            public static void SetPendingException(System.Exception exception) {
                // A filled slot means the previous exception was never taken. The old exception
                // appears only in the message text, and the new one becomes the inner exception of
                // the ApplicationException thrown here.
                if ((pendingException != null)) {
                    throw new System.ApplicationException(("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" 
                                    + (pendingException.ToString() + ")")), exception);
                }
                pendingException = exception;
                // The slot needs no lock because it is per thread, but the count is shared, so its
                // increment is serialized.
                lock (typeof(NativeGnss)) {
                    pendingCount++;
                }
            }
            
            /// <summary>
            ///Gibt unverwaltete Ausnahmen zurück.
            ///Diese Methode wird von anderen generierten SWIG-Merkmalsklassen aufgerufen.
            ///</summary>
            public static System.Exception TakePendingException() {
                // Returns null when nothing is pending for this thread. This lets the callbacks
                // below call it without checking first and pass the result as an optional inner
                // exception.
                System.Exception result = null;
                if ((pendingCount > 0)) {
                    // The count can be above zero because of other threads, so this thread's own
                    // slot decides whether anything is taken. Clearing the slot and decrementing
                    // keep the two in step.
                    if ((pendingException != null)) {
                        result = pendingException;
                        pendingException = null;
                        lock (typeof(NativeGnss)) {
                            pendingCount--;
                        }
                    }
                }
                return result;
            }
        }
        
        /// <summary>
        /// Turns native error reports into typed managed exceptions. Each handler wraps one
        /// SetPending method, and the static constructor hands them all to the native library.
        /// </summary>
        protected class ExceptionCallbacks {
            
            /// <summary>
            /// Signature for the eleven error kinds that carry only a message.
            /// </summary>
            public delegate void ExceptionHandler(string message);
            
            /// <summary>
            /// Signature for the three argument error kinds, which also carry a parameter name.
            /// </summary>
            public delegate void ArgumentExceptionHandler(string message, string paramName);
            
            /// <summary>
            /// These delegates are kept in static fields so they stay reachable while native code
            /// holds function pointers to them; a collected delegate would leave the native side
            /// calling freed code.
            /// </summary>
            private static ExceptionHandler applicationHandler;
            
            private static ExceptionHandler arithmeticHandler;
            
            private static ExceptionHandler divideByZeroHandler;
            
            private static ExceptionHandler indexOutOfRangeHandler;
            
            private static ExceptionHandler invalidCastHandler;
            
            private static ExceptionHandler invalidOperationHandler;
            
            private static ExceptionHandler ioHandler;
            
            private static ExceptionHandler nullReferenceHandler;
            
            private static ExceptionHandler outOfMemoryHandler;
            
            private static ExceptionHandler overflowHandler;
            
            private static ExceptionHandler systemHandler;
            
            private static ArgumentExceptionHandler argumentHandler;
            
            private static ArgumentExceptionHandler argumentNullHandler;
            
            private static ArgumentExceptionHandler argumentOutOfRangeHandler;
            
            /// <summary>
            /// Takes the eleven message-only handlers in a fixed order. That order must match the
            /// argument order used in the static constructor.
            /// </summary>
            [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="SWIGRegisterExceptionCallbacks_TorvaDorGnss")]
            public static extern void SWIGRegisterExceptionCallbacks_TorvaDorGnss(ExceptionHandler applicationCallback, ExceptionHandler arithmeticCallback, ExceptionHandler divideByZeroCallback, ExceptionHandler indexOutOfRangeCallback, ExceptionHandler invalidCastCallback, ExceptionHandler invalidOperationCallback, ExceptionHandler ioCallback, ExceptionHandler nullReferenceCallback, ExceptionHandler outOfMemoryCallback, ExceptionHandler overflowCallback, ExceptionHandler systemCallback);
            
            /// <summary>
            /// Takes the three handlers that also receive a parameter name.
            /// </summary>
            [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_TorvaDorGnss")]
            public static extern void SWIGRegisterExceptionArgumentCallbacks_TorvaDorGnss(ArgumentExceptionHandler argumentCallback, ArgumentExceptionHandler argumentNullCallback, ArgumentExceptionHandler argumentOutOfRangeCallback);
            
            /// <summary>
            /// Every SetPending method first takes any exception already pending on this thread and
            /// nests it as the inner exception. Nested native errors therefore build a chain
            /// instead of triggering the missed-exception check in SetPendingException.
            /// </summary>
            private static void SetPendingApplicationException(string message) {
                PendingException.SetPendingException(new System.ApplicationException(message, PendingException.TakePendingException()));
            }
            
            private static void SetPendingArithmeticException(string message) {
                PendingException.SetPendingException(new System.ArithmeticException(message, PendingException.TakePendingException()));
            }
            
            private static void SetPendingDivideByZeroException(string message) {
                PendingException.SetPendingException(new System.DivideByZeroException(message, PendingException.TakePendingException()));
            }
            
            private static void SetPendingIndexOutOfRangeException(string message) {
                PendingException.SetPendingException(new System.IndexOutOfRangeException(message, PendingException.TakePendingException()));
            }
            
            private static void SetPendingInvalidCastException(string message) {
                PendingException.SetPendingException(new System.InvalidCastException(message, PendingException.TakePendingException()));
            }
            
            private static void SetPendingInvalidOperationException(string message) {
                PendingException.SetPendingException(new System.InvalidOperationException(message, PendingException.TakePendingException()));
            }
            
            private static void SetPendingIOException(string message) {
                PendingException.SetPendingException(new System.IO.IOException(message, PendingException.TakePendingException()));
            }
            
            private static void SetPendingNullReferenceException(string message) {
                PendingException.SetPendingException(new System.NullReferenceException(message, PendingException.TakePendingException()));
            }
            
            private static void SetPendingOutOfMemoryException(string message) {
                PendingException.SetPendingException(new System.OutOfMemoryException(message, PendingException.TakePendingException()));
            }
            
            private static void SetPendingOverflowException(string message) {
                PendingException.SetPendingException(new System.OverflowException(message, PendingException.TakePendingException()));
            }
            
            private static void SetPendingSystemException(string message) {
                PendingException.SetPendingException(new System.SystemException(message, PendingException.TakePendingException()));
            }
            
            /// <summary>
            /// ArgumentException is the only one of the three argument kinds here that is built
            /// with a real inner exception.
            /// </summary>
            private static void SetPendingArgumentException(string message, string paramName) {
                PendingException.SetPendingException(new System.ArgumentException(message, paramName, PendingException.TakePendingException()));
            }
            
            /// <summary>
            /// The (paramName, message) constructor used below takes no inner exception, so the
            /// earlier exception survives only as text.
            /// </summary>
            private static void SetPendingArgumentNullException(string message, string paramName) {
                System.Exception inner = PendingException.TakePendingException();
                if ((inner != null)) {
                    // Example: message "value missing" with a pending inner message "read failed"
                    // becomes "value missing Inner Exception: read failed". With no pending
                    // exception, the message is unchanged.
                    message = (message + (" Inner Exception: " + inner.Message));
                }
                // The argument order is parameter name first, then message, which is the reverse
                // of SetPendingArgumentNullException's own parameters.
                PendingException.SetPendingException(new System.ArgumentNullException(paramName, message));
            }
            
            /// <summary>
            /// Same text-merging path as the null case, because the ArgumentOutOfRangeException
            /// constructor used takes no inner exception.
            /// </summary>
            private static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
                System.Exception inner = PendingException.TakePendingException();
                if ((inner != null)) {
                    message = (message + (" Inner Exception: " + inner.Message));
                }
                PendingException.SetPendingException(new System.ArgumentOutOfRangeException(paramName, message));
            }
            
            /// <summary>
            /// Runs once, before the first use of ExceptionCallbacks. The delegates are stored in
            /// fields before registration so the native library never receives a delegate that
            /// nothing else references.
            /// </summary>
            static ExceptionCallbacks() {
                applicationHandler = new ExceptionHandler(SetPendingApplicationException);
                arithmeticHandler = new ExceptionHandler(SetPendingArithmeticException);
                divideByZeroHandler = new ExceptionHandler(SetPendingDivideByZeroException);
                indexOutOfRangeHandler = new ExceptionHandler(SetPendingIndexOutOfRangeException);
                invalidCastHandler = new ExceptionHandler(SetPendingInvalidCastException);
                invalidOperationHandler = new ExceptionHandler(SetPendingInvalidOperationException);
                ioHandler = new ExceptionHandler(SetPendingIOException);
                nullReferenceHandler = new ExceptionHandler(SetPendingNullReferenceException);
                outOfMemoryHandler = new ExceptionHandler(SetPendingOutOfMemoryException);
                overflowHandler = new ExceptionHandler(SetPendingOverflowException);
                systemHandler = new ExceptionHandler(SetPendingSystemException);
                argumentHandler = new ArgumentExceptionHandler(SetPendingArgumentException);
                argumentNullHandler = new ArgumentExceptionHandler(SetPendingArgumentNullException);
                argumentOutOfRangeHandler = new ArgumentExceptionHandler(SetPendingArgumentOutOfRangeException);
                // After these two calls, native errors reach the SetPending methods above. Before
                // them, the native side has no managed handlers to call.
                ExceptionCallbacks.SWIGRegisterExceptionCallbacks_TorvaDorGnss(applicationHandler, arithmeticHandler, divideByZeroHandler, indexOutOfRangeHandler, invalidCastHandler, invalidOperationHandler, ioHandler, nullReferenceHandler, outOfMemoryHandler, overflowHandler, systemHandler);
                ExceptionCallbacks.SWIGRegisterExceptionArgumentCallbacks_TorvaDorGnss(argumentHandler, argumentNullHandler, argumentOutOfRangeHandler);
            }
        }
        
        /// <summary>
        /// Gives the native library a way to produce managed strings by calling back into managed
        /// code.
        /// </summary>
        protected class StringCallbacks {
            
            public delegate string StringCallback(string text);
            
            private static StringCallback stringDelegate;
            
            [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="SWIGRegisterStringCallback_TorvaDorGnss")]
            public static extern void SWIGRegisterStringCallback_TorvaDorGnss(StringCallback callback);
            
            /// <summary>
            /// Returns its argument unchanged, so the only conversion comes from delegate
            /// marshalling of the parameter and the return value.
            /// </summary>
            private static string CreateString(string text) {
                return text;
            }
            
            /// <summary>
            /// Stores the delegate statically before registering it, which keeps it alive for the
            /// native caller.
            /// </summary>
            static StringCallbacks() {
                stringDelegate = new StringCallback(CreateString);
                StringCallbacks.SWIGRegisterStringCallback_TorvaDorGnss(stringDelegate);
            }
        }
        
        /// <summary>
        /// Registers the handler for NTRIP setup errors and links this module's identifier to
        /// PendingException through the common wrapper's helper.
        /// </summary>
        private class NtripCallbacks {
            
            /// <summary>
            /// The native side reports three flags. They are passed through unchanged, in the same
            /// order, to the NTRIPSetupException constructor.
            /// </summary>
            public delegate void NtripSetupHandler(bool value1, bool value2, bool value3);
            
            private static NtripSetupHandler ntripHandler;
            
            /// <summary>
            /// Its hash code serves as the integer identifier for this module. The object is kept
            /// in a static field so the same instance supplies the identifier throughout.
            /// </summary>
            private static object moduleToken;
            
            [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="BrasatecNTRIPSetupExceptionRegisterCallback")]
            public static extern void BrasatecNTRIPSetupExceptionRegisterCallback(NtripSetupHandler callback);
            
            [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="SetModuleTypeIdentifier_TorvaDorGnss")]
            public static extern void SetModuleTypeIdentifier_TorvaDorGnss(int identifier);
            
            /// <summary>
            /// The fourth constructor argument is always false in this path.
            /// </summary>
            private static void SetPendingNtripSetupException(bool value1, bool value2, bool value3) {
                PendingException.SetPendingException(new Brimeto.Brasatec.Interfaces.Gnss.Rtk.NTRIPSetupException(value1, value2, value3, false));
            }
            
            /// <summary>
            /// The order is: create the delegate, create the token, pass its hash code to the
            /// native side, and pair the same integer with this class's SetPendingException in the
            /// common helper. Only after that is the NTRIP callback registered.
            /// </summary>
            static NtripCallbacks() {
                ntripHandler = new NtripSetupHandler(SetPendingNtripSetupException);
                moduleToken = new object();
                // Both this call and the next compute GetHashCode on the same object, so the
                // native side and the common helper receive the same integer.
                NtripCallbacks.SetModuleTypeIdentifier_TorvaDorGnss(moduleToken.GetHashCode());
                Brimeto.Brasatec.DriverProxy.Common.Wrapper.TorvaDorCommonPINVOKE.BrasatecExceptionHelper.AddExceptionSetter(moduleToken.GetHashCode(), global::App.ElectronicBubble.NativeGnss.PendingException.SetPendingException);
                NtripCallbacks.BrasatecNTRIPSetupExceptionRegisterCallback(ntripHandler);
            }
        }
        
        /// <summary>
        /// These fields exist so that creating their values runs each nested class's static
        /// constructor, which registers the callbacks.
        /// </summary>
        protected static ExceptionCallbacks ExceptionRegistry;
        
        protected static StringCallbacks StringRegistry;
        
        private static NtripCallbacks NtripRegistry;
        
        /// <summary>
        /// Creating the three holders in this order registers error callbacks first, then the
        /// string callback, then NTRIP handling. All of this happens when NativeGnss is first
        /// touched, before any of its native imports can run.
        /// </summary>
        static NativeGnss() {
            ExceptionRegistry = new ExceptionCallbacks();
            StringRegistry = new StringCallbacks();
            NtripRegistry = new NtripCallbacks();
        }
        
        /// <summary>
        /// The caller passes a handle to a native sensor property and receives its integer value.
        /// Callers are expected to check PendingException afterwards.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IIntegerSensorProperty_getValue")]
        public static extern int CSharp_IIntegerSensorProperty_getValue(HandleRef self);
        
        /// <summary>
        /// Returns a raw native pointer. The caller decides whether to wrap it and whether the
        /// wrapper owns the memory.
        /// </summary>
        [DllImport("Brimeto.Brasatec.CSWrapped.GNSS.dll", EntryPoint="CSharp_IGNSSObservationProxy_getSolutionTypeObservation")]
        public static extern IntPtr CSharp_IGNSSObservationProxy_getSolutionTypeObservation(HandleRef self);
    }
}
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Erstellt von SWIG ... Nicht bearbeiten.
    ///</summary>
    public class XFillRTXStateUpdateProxy : IDisposable {
        
        /// <summary>
        /// HandleRef keeps this wrapper reachable during a native call that uses the pointer, so
        /// the finalizer cannot delete the native object mid-call.
        /// </summary>
        private HandleRef swigCPtr;
        
        /// <summary>
        /// True only when this wrapper must delete the native object. The public constructor sets
        /// it to true, and the internal one takes it from the caller.
        /// </summary>
        protected bool swigCMemOwn;
        
        /// <summary>
        /// Wraps an existing native pointer without copying it. Ownership follows cMemoryOwn.
        /// </summary>
        internal XFillRTXStateUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// A null wrapper becomes a zero handle, so native functions receive a null pointer instead
        /// of the managed side throwing.
        /// </summary>
        internal static HandleRef GetHandle(XFillRTXStateUpdateProxy obj) {
            if ((obj == null)) {
                return new HandleRef(null, IntPtr.Zero);
            }
            else {
                return obj.swigCPtr;
            }
        }
        
        /// <summary>
        /// Ensures an owned native object is deleted even if Dispose is never called.
        /// </summary>
        ~XFillRTXStateUpdateProxy() {
            Dispose();
        }
        
        /// <summary>
        /// Locking on the instance keeps two Dispose calls, for example an explicit call and the
        /// finalizer, from deleting the native object twice.
        /// </summary>
        public virtual void Dispose() {
            lock (this) {
                if ((swigCPtr.Handle != IntPtr.Zero)) {
                    if (swigCMemOwn) {
                        // The flag is cleared before the delete, so a later call cannot reach the
                        // delete again.
                        swigCMemOwn = false;
                        global::App.ElectronicBubble.NativeGnss.CSharp_delete_XFillRTXStateUpdateProxy(swigCPtr);
                    }
                    // Zeroing the handle makes every later Dispose skip straight to
                    // SuppressFinalize. Native calls made afterwards receive a null pointer.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // Runs even when the handle was already zero, so a disposed wrapper never reaches
                // the finalizer queue.
                GC.SuppressFinalize(this);
            }
        }
        
        /// <summary>
        /// Two wrappers are equal exactly when they hold the same native address. Wrappers that own
        /// and do not own the same object count as equal.
        /// </summary>
        public override bool Equals(object obj) {
            XFillRTXStateUpdateProxy other = (obj as XFillRTXStateUpdateProxy);
            return (((other != null) 
                        && (this.swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64())));
        }
        
        /// <summary>
        /// Derived from the same address used by Equals, so equal wrappers hash alike. Converting
        /// the 64-bit address to int keeps only its low 32 bits in the default unchecked context.
        /// </summary>
        public override int GetHashCode() {
            return ((int)(this.swigCPtr.Handle.ToInt64()));
        }
        
        /// <summary>
        ///Diese Methode füllt ein Updatable mit den Werten aus seinem RTX-Quickstart Statusobjekt auf.
        ///
        ///Parameter:
        ///state:
        ///  Ein bereits ausgefüllter RTX-Quickstart Status, mit dem dieses Updatable ausgefüllt werden soll.
        ///</summary>
        public XFillRTXStateUpdateProxy(XFillRTXStateProxy state) : 
                this(global::App.ElectronicBubble.NativeGnss.CSharp_new_XFillRTXStateUpdateProxy(((int)(state))), true) {
            // The native constructor receives the state as an int and its result is owned by this
            // wrapper. Any error it reported is thrown only after the wrapper exists, and the
            // finalizer will still free the object.
            if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
        }
        
        /// <summary>
        ///Diese Methode gibt den RTX-Quickstart Status des Updatables zurück.
        ///
        ///Rückgabewert:
        ///Der RTX-Quickstart Status des Updatables.
        ///</summary>
        public XFillRTXStateProxy getState() {
            // The native result is cast back to XFillRTXStateProxy. It is read before the pending
            // check, so if an error was reported the value is discarded and the exception thrown
            // instead.
            XFillRTXStateProxy result = ((XFillRTXStateProxy)(global::App.ElectronicBubble.NativeGnss.CSharp_XFillRTXStateUpdateProxy_getState(swigCPtr)));
            if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
            return result;
        }
    }
}
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Erstellt von SWIG ... Nicht bearbeiten.
    ///</summary>
    public class XFillStateUpdateProxy : IDisposable {
        
        /// <summary>
        /// Same handle pattern as XFillRTXStateUpdateProxy. The wrapper stays reachable while
        /// native calls use the pointer.
        /// </summary>
        private HandleRef swigCPtr;
        
        /// <summary>
        /// True only when Dispose must delete the native object through
        /// CSharp_delete_XFillStateUpdateProxy.
        /// </summary>
        protected bool swigCMemOwn;
        
        internal XFillStateUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// A null wrapper becomes a zero handle for native calls.
        /// </summary>
        internal static HandleRef GetHandle(XFillStateUpdateProxy obj) {
            if ((obj == null)) {
                return new HandleRef(null, IntPtr.Zero);
            }
            else {
                return obj.swigCPtr;
            }
        }
        
        ~XFillStateUpdateProxy() {
            Dispose();
        }
        
        /// <summary>
        /// Locked, ownership cleared before the delete, handle zeroed afterwards. Repeated Dispose
        /// calls are harmless, and only the first one deletes an owned object.
        /// </summary>
        public virtual void Dispose() {
            lock (this) {
                if ((swigCPtr.Handle != IntPtr.Zero)) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        global::App.ElectronicBubble.NativeGnss.CSharp_delete_XFillStateUpdateProxy(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }
        
        /// <summary>
        /// Equality is by native address only.
        /// </summary>
        public override bool Equals(object obj) {
            XFillStateUpdateProxy other = (obj as XFillStateUpdateProxy);
            return (((other != null) 
                        && (this.swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64())));
        }
        
        /// <summary>
        /// Takes the low 32 bits of the native address in the default unchecked context, matching
        /// Equals.
        /// </summary>
        public override int GetHashCode() {
            return ((int)(this.swigCPtr.Handle.ToInt64()));
        }
        
        /// <summary>
        ///Diese Methode füllt ein Updatable mit den Werten aus seinem Statusobjekt auf.
        ///
        ///Parameter:
        ///state:
        ///  Ein bereits ausgefüllter Status, mit dem dieses Updatable ausgefüllt werden soll.
        ///</summary>
        public XFillStateUpdateProxy(global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.XFillStateProxy state) : 
                this(global::App.ElectronicBubble.NativeGnss.CSharp_new_XFillStateUpdateProxy(((int)(state))), true) {
            // A native error from construction is thrown after the owning wrapper is set up.
            if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
        }
        
        /// <summary>
        ///Diese Methode gibt den Status des Updatables zurück.
        ///
        ///Rückgabewert:
        ///Der Status des Updatables.
        ///</summary>
        public global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.XFillStateProxy getState() {
            // Casts the native result back to XFillStateProxy. The result is returned only if no
            // error is pending for this thread.
            global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.XFillStateProxy result = ((global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.XFillStateProxy)(global::App.ElectronicBubble.NativeGnss.CSharp_XFillStateUpdateProxy_getState(swigCPtr)));
            if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
            return result;
        }
    }
}
namespace Brimeto.Brasatec.DriverProxy.Gnss.Bridge {
    using Brimeto.Brasatec.DriverProxy.Common.Bridge;
    using Brimeto.Brasatec.Interfaces;
    using Brimeto.Brasatec.Interfaces.Gnss;
    using Brimeto.Brasatec.Interfaces.Gnss.Rtk;
    using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
    using Interfaces.Gnss.ElectronicBubble;
    
    /// <summary>
    /// Extends the common interface map with the GNSS-specific pairs between managed interface
    /// types and proxy values.
    /// </summary>
    public class InterfaceTypeMap : global::Brimeto.Brasatec.DriverProxy.Common.Bridge.InterfaceTypeMap {
        
        /// <summary>
        /// One shared instance for lookups by other code.
        /// </summary>
        public static readonly InterfaceTypeMap Map = new InterfaceTypeMap();
        
        /// <summary>
        /// base.Fill runs first so the common entries stay in the map, then the GNSS pairs below
        /// are added on top of them.
        /// </summary>
        protected override void Fill() {
            base.Fill();
            base.Add(InterfaceTypeGnss.OptionCode, BrasatecInterfaceTypeProxy.DPI_OptionCode);
            base.Add(InterfaceTypeGnss.ReceiverFiles, BrasatecInterfaceTypeProxy.DPI_GNSS_ReceiverFiles);
            base.Add(InterfaceTypeGnss.Satellites, BrasatecInterfaceTypeProxy.DPI_Satellites);
            base.Add(InterfaceTypeGnss.Antenna, BrasatecInterfaceTypeProxy.DPI_Antenna);
            base.Add(InterfaceTypeGnss.RtkInitialization, BrasatecInterfaceTypeProxy.DPI_Rtk_Initialization);
            base.Add(InterfaceTypeGnss.RtkSurvey, BrasatecInterfaceTypeProxy.DPI_Rtk_Survey);
            base.Add(InterfaceTypeGnss.DataLogSurvey, BrasatecInterfaceTypeProxy.DPI_DataLog_Survey);
            // RadioConfigurationGnss is paired with DPI_ECHOInterface, so the two names in this
            // pair do not follow a shared naming scheme.
            base.Add(InterfaceTypeGnss.RadioConfigurationGnss, BrasatecInterfaceTypeProxy.DPI_ECHOInterface);
            base.Add(InterfaceTypeGnss.RtxQuickStartBeta, BrasatecInterfaceTypeProxy.DPI_RTX_Quickstart_Beta);
            base.Add(InterfaceTypeGnss.Positioning, BrasatecInterfaceTypeProxy.DPI_GNSS_Positioning);
            base.Add(InterfaceTypeGnss.SessionInfo, BrasatecInterfaceTypeProxy.DPI_GNSS_SessionInfo);
            base.Add(InterfaceTypeGnss.TiltedMeasurement, BrasatecInterfaceTypeProxy.DPI_GNSS_TiltedMeasurement);
            base.Add(InterfaceTypeGnss.Correction, BrasatecInterfaceTypeProxy.DPI_ReceiverCorrectionGnss);
            base.Add(InterfaceTypeGnss.NmeaOutputBeta, BrasatecInterfaceTypeProxy.DPI_NmeaOutputBeta);
            base.Add(InterfaceTypeGnss.ElectronicBubbleBeta, BrasatecInterfaceTypeProxy.DPI_ElectronicBubbleBeta);
        }
    }
}
namespace App.ElectronicBubble {
    using Brimeto.Brasatec.DriverCommon;
    using Brimeto.Brasatec.Interfaces;
    using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
    
    /// <summary>
    /// Pairs the managed Parity values with ParityProxy values. Only the three values added in Fill
    /// have entries here.
    /// </summary>
    internal class ParityMap : MappingTable<ParityMap, Brimeto.Brasatec.Interfaces.Parity, ParityProxy> {
        
        /// <summary>
        /// Adds exactly three pairs: None, Odd and Even, each matched to the proxy value of the
        /// same name.
        /// </summary>
        protected override void Fill() {
            base.Add(Brimeto.Brasatec.Interfaces.Parity.None, ParityProxy.Parity_None);
            base.Add(Brimeto.Brasatec.Interfaces.Parity.Odd, ParityProxy.Parity_Odd);
            base.Add(Brimeto.Brasatec.Interfaces.Parity.Even, ParityProxy.Parity_Even);
        }
    }
}
