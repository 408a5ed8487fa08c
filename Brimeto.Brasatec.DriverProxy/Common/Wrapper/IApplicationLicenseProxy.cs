/*
 * Wraps a native license-query object in a managed class that holds its native pointer and may own
 * it. Each query method calls the matching TorvaDorCommonPINVOKE entry point and then rethrows any
 * exception the native call left pending. The parameterless constructor creates a native object
 * and then connects it. Connecting registers a weak handle to this instance in five static
 * dictionaries, one per query and keyed by the native pointer, and passes five static delegates to
 * the native connect call. Each delegate looks the pointer up and calls the virtual method on the
 * managed object, so a subclass override is reached. Dispose deletes an owned native object once
 * and removes its pointer from all five dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
public class IApplicationLicenseProxy : IDisposable {
  /// <summary>
  /// Native address of the wrapped object. It becomes zero after Dispose and is also the key in the
  /// handle dictionaries and the value compared by Equals and GetHashCode.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this instance must delete the native object. Dispose clears it before deleting, so a
  /// second Dispose cannot delete again.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// A weak handle, so being listed in the static dictionaries does not by itself keep this
  /// instance alive.
  /// </summary>
  private GCHandle swigGCHandle;
  /// <summary>
  /// The delegates live in static fields, so they stay reachable for as long as the type is loaded.
  /// </summary>
  private static ApplicationIdDelegate applicationIdDelegate;
  private static HostSerialNumberDelegate hostSerialNumberDelegate;
  private static SensorDriverAllowedDelegate sensorDriverAllowedDelegate;
  private static GnssAdvancedAllowedDelegate gnssAdvancedAllowedDelegate;
  private static TotalStationAdvancedAllowedDelegate totalStationAdvancedAllowedDelegate;
  /// <summary>
  /// Each Type[] lists a method's exact parameter types for SwigDerivedClassHasMethod. Each
  /// dictionary maps a native pointer to the weak handle of its managed wrapper.
  /// </summary>
  private static Type[] applicationIdTypes;
  private static Dictionary<System.IntPtr, GCHandle> applicationIdHandles;
  private static Type[] hostSerialNumberTypes;
  private static Dictionary<System.IntPtr, GCHandle> hostSerialNumberHandles;
  private static Type[] sensorDriverAllowedTypes;
  private static Dictionary<System.IntPtr, GCHandle> sensorDriverAllowedHandles;
  private static Type[] gnssAdvancedAllowedTypes;
  private static Dictionary<System.IntPtr, GCHandle> gnssAdvancedAllowedHandles;
  private static Type[] totalStationAdvancedAllowedTypes;
  private static Dictionary<System.IntPtr, GCHandle> totalStationAdvancedAllowedHandles;

  /// <summary>
  /// Wraps an existing pointer without connecting callbacks. cMemoryOwn decides whether Dispose
  /// deletes the native object.
  /// </summary>
  public IApplicationLicenseProxy(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IApplicationLicenseProxy obj) {
      // A null wrapper yields a zero-pointer HandleRef, so a native call receives a null pointer
      // instead of failing on obj.swigCPtr.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IApplicationLicenseProxy() {
    // The finalizer runs the same cleanup as an explicit Dispose.
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero pointer means the object is already disposed, which makes repeated calls do
      // nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object and unregisters its callbacks. A
        // non-owning wrapper just drops the pointer.
        if (swigCMemOwn) {						
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IApplicationLicenseProxy(swigCPtr);
          this.SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }


  public override bool Equals(object obj) {
    var r = false;
    if (obj != null) {
       var o = obj as IApplicationLicenseProxy;               
       if (o != null) {
          // Equality depends only on the native address. Two wrappers built over 0x2000 are equal,
          // and two disposed wrappers (both zero) are also equal.
          if(swigCPtr.Handle.ToInt64() == o.swigCPtr.Handle.ToInt64()) {
            r = true;
          } else {
            r = false;
          }
       }
    }
    return r;
  }  

  public override int GetHashCode() {
    // Truncates the 64-bit address to int. For example, 0x1_0000_0010 hashes to 0x10. Equal
    // addresses still give equal hashes, which keeps this consistent with Equals.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual string getApplicationId() {
    string ret = TorvaDorCommonPINVOKE.IApplicationLicenseProxy_getApplicationId(swigCPtr);
    // A native failure is recorded as a pending exception, and this check turns it into a managed
    // throw after the call returns.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getHostSerialNumber() {
    string ret = TorvaDorCommonPINVOKE.IApplicationLicenseProxy_getHostSerialNumber(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isSensorDriverAllowed(string sensorModel) {
    // The native call receives sensorModel as a marshalled string.
    bool ret = TorvaDorCommonPINVOKE.IApplicationLicenseProxy_isSensorDriverAllowed(swigCPtr, sensorModel);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isGNSSAdvancedAllowed() {
    bool ret = TorvaDorCommonPINVOKE.IApplicationLicenseProxy_isGNSSAdvancedAllowed(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isTotalStationAdvancedAllowed() {
    bool ret = TorvaDorCommonPINVOKE.IApplicationLicenseProxy_isTotalStationAdvancedAllowed(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IApplicationLicenseProxy() : this(TorvaDorCommonPINVOKE.new_IApplicationLicenseProxy(), true) {
    // The pending-exception check runs before connecting, so a failed native construction is never
    // registered.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
	  System.Collections.Generic.Dictionary<System.IntPtr, GCHandle> dict;
	  bool releasedLock;
	  // The weak handle is allocated before any dictionary needs it. The same handle is stored
	  // under every method the check accepts.
	  swigGCHandle = GCHandle.Alloc( this, GCHandleType.Weak );
	  if (SwigDerivedClassHasMethod("getApplicationId", applicationIdTypes)) {
		  dict = applicationIdHandles;
		  releasedLock = false;
		  try {
			  // This is the same object that the matching callback locks, so registration and
			  // callback lookups for one method never overlap. Dictionary.Add throws
			  // ArgumentException if this native pointer is already registered.
			  Monitor.Enter(dict);
			  applicationIdHandles.Add(swigCPtr.Handle, swigGCHandle);
		  } finally {
			  if (!releasedLock)
			    Monitor.Exit(dict);
		  }
	  }
	  if (SwigDerivedClassHasMethod("getHostSerialNumber", hostSerialNumberTypes)) {
		  dict = hostSerialNumberHandles;
		  releasedLock = false;
		  try {
			  Monitor.Enter(dict);
			  hostSerialNumberHandles.Add(swigCPtr.Handle, swigGCHandle);
		  } finally {
			  if (!releasedLock)
			    Monitor.Exit(dict);
		  }
	  }
	  if (SwigDerivedClassHasMethod("isSensorDriverAllowed", sensorDriverAllowedTypes)) {
		  dict = sensorDriverAllowedHandles;
		  releasedLock = false;
		  try {
			  Monitor.Enter(dict);
			  sensorDriverAllowedHandles.Add(swigCPtr.Handle, swigGCHandle);
		  } finally {
			  if (!releasedLock)
			    Monitor.Exit(dict);
		  }
	  }
	  if (SwigDerivedClassHasMethod("isGNSSAdvancedAllowed", gnssAdvancedAllowedTypes)) {
		  dict = gnssAdvancedAllowedHandles;
		  releasedLock = false;
		  try {
			  Monitor.Enter(dict);
			  gnssAdvancedAllowedHandles.Add(swigCPtr.Handle, swigGCHandle);
		  } finally {
			  if (!releasedLock)
			    Monitor.Exit(dict);
		  }
	  }
	  if (SwigDerivedClassHasMethod("isTotalStationAdvancedAllowed", totalStationAdvancedAllowedTypes)) {
		  dict = totalStationAdvancedAllowedHandles;
		  releasedLock = false;
		  try {
			  Monitor.Enter(dict);
			  totalStationAdvancedAllowedHandles.Add(swigCPtr.Handle, swigGCHandle);
		  } finally {
			  if (!releasedLock)
			    Monitor.Exit(dict);
		  }
	  }
	  // All five delegates are passed regardless of which checks succeeded.
	  TorvaDorCommonPINVOKE.IApplicationLicenseProxy_director_connect(swigCPtr, applicationIdDelegate, hostSerialNumberDelegate, sensorDriverAllowedDelegate, gnssAdvancedAllowedDelegate, totalStationAdvancedAllowedDelegate);
  }

  private void SwigDirectorDisconnect() {
    System.Collections.Generic.Dictionary<System.IntPtr, GCHandle> dict = applicationIdHandles;
    bool releasedLock = false;
    try {
      Monitor.Enter(dict);
      // Remove returns false for an absent key instead of throwing, so disconnecting a pointer
      // that was never registered in a dictionary is harmless.
      applicationIdHandles.Remove(swigCPtr.Handle);
    } finally {
      if (!releasedLock)
        Monitor.Exit(dict);
    }
    dict = hostSerialNumberHandles;
    releasedLock = false;
    try {
      Monitor.Enter(dict);
      hostSerialNumberHandles.Remove(swigCPtr.Handle);
    } finally {
      if (!releasedLock)
        Monitor.Exit(dict);
    }
    dict = sensorDriverAllowedHandles;
    releasedLock = false;
    try {
      Monitor.Enter(dict);
      sensorDriverAllowedHandles.Remove(swigCPtr.Handle);
    } finally {
      if (!releasedLock)
        Monitor.Exit(dict);
    }
    dict = gnssAdvancedAllowedHandles;
    releasedLock = false;
    try {
      Monitor.Enter(dict);
      gnssAdvancedAllowedHandles.Remove(swigCPtr.Handle);
    } finally {
      if (!releasedLock)
        Monitor.Exit(dict);
    }
    dict = totalStationAdvancedAllowedHandles;
    releasedLock = false;
    try {
      Monitor.Enter(dict);
      totalStationAdvancedAllowedHandles.Remove(swigCPtr.Handle);
    } finally {
      if (!releasedLock)
        Monitor.Exit(dict);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Scans the runtime type's public and non-public instance methods for the given name with
    // exactly matching parameter types. For isSensorDriverAllowed only a single string parameter
    // matches, and the first match wins.
    var methodInfo = GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
    System.Reflection.MethodInfo m = null;
    foreach (var i in methodInfo) {
      if (i.Name == methodName) {
        var parameters = i.GetParameters();
        if (parameters != null && parameters.Length == methodTypes.Length) {
          bool mismatch = false;
          for (int u = 0; u < parameters.Length; ++u) {
            if (parameters[u].ParameterType != methodTypes[u]) {
              mismatch = true;
              break;
            }
          }
          if (!mismatch) {
            m = i;
            break;
          }
        }
      }
    }
    // A matching method counts only if it is declared on IApplicationLicenseProxy or a type
    // derived from it.
    return m != null && typeof(IApplicationLicenseProxy).IsAssignableFrom(m.DeclaringType);
  }

  private static string SwigDirectorGetApplicationId(global::System.IntPtr cPtr) {
    System.Runtime.InteropServices.GCHandle handle;
    string ret;
    lock (applicationIdHandles) {
      // The indexer throws KeyNotFoundException when cPtr was never registered or has already been
      // removed by Dispose.
      handle = applicationIdHandles[cPtr];
      IApplicationLicenseProxy proxy = (IApplicationLicenseProxy)handle.Target;
      // The call is virtual, so a subclass override supplies the result. The lock stays held
      // during the call, so concurrent application-id callbacks run one at a time.
      ret = proxy.getApplicationId();
    }
    return ret;
  }

  private static string SwigDirectorGetHostSerialNumber(global::System.IntPtr cPtr) {
    System.Runtime.InteropServices.GCHandle handle;
    string ret;
    lock (hostSerialNumberHandles) {
      // Same lookup-and-dispatch as the application-id callback, using the host-serial-number
      // dictionary and lock.
      handle = hostSerialNumberHandles[cPtr];
      IApplicationLicenseProxy proxy = (IApplicationLicenseProxy)handle.Target;
      ret = proxy.getHostSerialNumber();
    }
    return ret;
  }

  private static bool SwigDirectorIsSensorDriverAllowed(global::System.IntPtr cPtr, string sensorModel) {
    System.Runtime.InteropServices.GCHandle handle;
    bool ret;
    lock (sensorDriverAllowedHandles) {
      handle = sensorDriverAllowedHandles[cPtr];
      IApplicationLicenseProxy proxy = (IApplicationLicenseProxy)handle.Target;
      // sensorModel from the native side is passed on unchanged to the managed override.
      ret = proxy.isSensorDriverAllowed(sensorModel);
    }
    return ret;
  }

  private static bool SwigDirectorIsGNSSAdvancedAllowed(global::System.IntPtr cPtr) {
    System.Runtime.InteropServices.GCHandle handle;
    bool ret;
    lock (gnssAdvancedAllowedHandles) {
      // Same lookup-and-dispatch pattern, using the GNSS dictionary and lock.
      handle = gnssAdvancedAllowedHandles[cPtr];
      IApplicationLicenseProxy proxy = (IApplicationLicenseProxy)handle.Target;
      ret = proxy.isGNSSAdvancedAllowed();
    }
    return ret;
  }

  private static bool SwigDirectorIsTotalStationAdvancedAllowed(global::System.IntPtr cPtr) {
    System.Runtime.InteropServices.GCHandle handle;
    bool ret;
    lock (totalStationAdvancedAllowedHandles) {
      // Same lookup-and-dispatch pattern, using the total-station dictionary and lock.
      handle = totalStationAdvancedAllowedHandles[cPtr];
      IApplicationLicenseProxy proxy = (IApplicationLicenseProxy)handle.Target;
      ret = proxy.isTotalStationAdvancedAllowed();
    }
    return ret;
  }

  /// <summary>
  /// Each delegate's signature is the managed method's parameters plus a leading native pointer,
  /// which identifies the wrapper in the callbacks.
  /// </summary>
  public delegate string ApplicationIdDelegate(System.IntPtr cPtr);
  public delegate string HostSerialNumberDelegate(System.IntPtr cPtr);
  public delegate bool SensorDriverAllowedDelegate(System.IntPtr cPtr, string sensorModel);
  public delegate bool GnssAdvancedAllowedDelegate(System.IntPtr cPtr);
  public delegate bool TotalStationAdvancedAllowedDelegate(System.IntPtr cPtr);

  static IApplicationLicenseProxy() {
    // The static constructor builds the delegates and dictionaries before any instance can
    // connect.
    applicationIdDelegate = new ApplicationIdDelegate(SwigDirectorGetApplicationId);
    hostSerialNumberDelegate = new HostSerialNumberDelegate(SwigDirectorGetHostSerialNumber);
    sensorDriverAllowedDelegate = new SensorDriverAllowedDelegate(SwigDirectorIsSensorDriverAllowed);
    gnssAdvancedAllowedDelegate = new GnssAdvancedAllowedDelegate(SwigDirectorIsGNSSAdvancedAllowed);
    totalStationAdvancedAllowedDelegate = new TotalStationAdvancedAllowedDelegate(SwigDirectorIsTotalStationAdvancedAllowed);
    // An empty type array matches only the parameterless overload.
    applicationIdTypes = new Type[0];
    applicationIdHandles = new Dictionary<System.IntPtr, GCHandle>();
    hostSerialNumberTypes = new Type[0];
    hostSerialNumberHandles = new Dictionary<System.IntPtr, GCHandle>();
    // Matches only isSensorDriverAllowed(string).
    sensorDriverAllowedTypes = new Type[] { typeof(string) };
    sensorDriverAllowedHandles = new Dictionary<System.IntPtr, GCHandle>();
    gnssAdvancedAllowedTypes = new Type[0];
    gnssAdvancedAllowedHandles = new Dictionary<System.IntPtr, GCHandle>();
    totalStationAdvancedAllowedTypes = new Type[0];
    totalStationAdvancedAllowedHandles = new Dictionary<System.IntPtr, GCHandle>();
  }

}

}
