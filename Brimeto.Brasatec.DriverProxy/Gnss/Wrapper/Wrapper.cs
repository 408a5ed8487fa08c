/*
 * Wraps native GNSS objects held by raw pointers. The wrapped objects are a satellite-type vector,
 * a satellite update, a session list, a string vector and a survey log configuration. Each wrapper
 * keeps a HandleRef to its native object and a flag saying whether it owns that object. Every
 * wrapped call goes through NativeGnss and then checks NativeGnss.PendingException, rethrowing any
 * error the native side recorded before the result is used. Owned objects are deleted once, by
 * either an explicit Dispose or the finalizer. Borrowed wrappers only drop their pointer.
 */
using App.ElectronicBubble;
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Read-only list over a native vector of satellite types. Indexing, Count and enumeration each
/// call into native code on every access rather than caching elements.
/// </summary>
public class SatelliteTypeVector : IEnumerable<SatelliteTypeProxy>, IEnumerable
 {
  /// <summary>
  /// Native pointer wrapped with this object as the owner. It becomes a zero handle after Dispose,
  /// and later native calls would then receive a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native vector. Wrappers built from borrowed
  /// pointers pass false and never delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal SatelliteTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // Passing this into HandleRef keeps the wrapper reachable for the length of each P/Invoke
    // call, so the finalizer cannot delete the native object while a call is still using it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null straight through as a native
  /// null pointer.
  /// </summary>
  internal static HandleRef GetHandle(SatelliteTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer releases owned native memory that was never disposed explicitly.
  /// </summary>
  ~SatelliteTypeVector() {
    Dispose();
  }

  /// <summary>
  /// Safe to call repeatedly. The first call zeroes the handle, so later calls skip the release and
  /// only suppress finalization again. The lock serialises an explicit call against any other
  /// caller locking the same instance.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so a second pass can never delete the
          // same pointer twice.
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_SatelliteTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public SatelliteTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Each read makes a native size call; the uint result is cast to int.
      return (int)size();
    }
  } 

  IEnumerator<SatelliteTypeProxy> IEnumerable<SatelliteTypeProxy>.GetEnumerator() {
    return new SatelliteTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new SatelliteTypeVectorEnumerator(this);
  }

  /// <summary>
  /// foreach binds to this public method and gets the sealed enumerator type directly, without
  /// going through the interface.
  /// </summary>
  public SatelliteTypeVectorEnumerator GetEnumerator() {
    return new SatelliteTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class SatelliteTypeVectorEnumerator : IEnumerator<SatelliteTypeProxy>, IDisposable
  {
    private SatelliteTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public SatelliteTypeVectorEnumerator(SatelliteTypeVector collection) {
      collectionRef = collection;
      // An index of -1 means MoveNext has not yet been called; Current throws in this state.
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public SatelliteTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // This guards against reading after the collection reports fewer elements than the current
        // index, for example after Reset-free reuse on a shrunken vector.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (SatelliteTypeProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Re-reads Count on every step, then fetches one element through the indexer. For a vector of
    /// 3, calls one to three move to indices 0, 1 and 2 and return true, and the fourth returns
    /// false.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      } else {
	// On failure the index is left at its last value and only the cached element is cleared.
	currentObject = null;
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Only resets the cursor. The vector itself is not disposed, since the enumerator does not own
    /// it.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public SatelliteTypeVector() : this(NativeGnss.CSharp_new_SatelliteTypeVector(), true) {
    // The native constructor has already run, so if this throws, the owned pointer is released
    // only when the finalizer runs.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public uint size() {
    uint ret = NativeGnss.CSharp_SatelliteTypeVector_size(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public SatelliteTypeProxy getitem(int index) {
    int ret = NativeGnss.CSharp_SatelliteTypeVector_getitem(swigCPtr, index);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    // The native side returns an int, which is converted to SatelliteTypeProxy here.
    return (SatelliteTypeProxy)ret;
  }

}

/// <summary>
/// Owning wrapper for a native satellite update built from a satellite container. Equality and
/// hashing follow the native pointer, not the C# instance.
/// </summary>
public class SatelliteUpdateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SatelliteUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(SatelliteUpdateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SatelliteUpdateProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_SatelliteUpdateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Two wrappers are equal when they hold the same native pointer, even if only one owns it.
  /// Disposed wrappers all hold zero and compare equal.
  /// </summary>
  public override bool Equals(System.Object obj) {
    if (obj == null)
      return false;
    if ( !(obj is SatelliteUpdateProxy) )
        return false;
    return ( this.swigCPtr.Handle == ((SatelliteUpdateProxy)obj).swigCPtr.Handle );
  }

  public override int GetHashCode() {
    // Reduces the 64-bit pointer to an int hash, consistent with Equals because equal handles give
    // equal hashes.
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The container's handle is passed to the native constructor, and the new update wrapper owns
  /// the resulting object.
  /// </summary>
  public SatelliteUpdateProxy(SatelliteContainerProxy container) : this(NativeGnss.CSharp_new_SatelliteUpdateProxy(SatelliteContainerProxy.GetHandleRef(container)), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public virtual SatelliteContainerProxy getSatelliteContainer() {
    IntPtr cPtr =  NativeGnss.CSharp_SatelliteUpdateProxy_getSatelliteContainer(swigCPtr);
    // The returned container is borrowed, created with ownership false. Disposing it never deletes
    // the native container, and a zero pointer becomes null. The pending-exception check runs
    // after the wrapper is built.
    SatelliteContainerProxy ret = (cPtr == IntPtr.Zero) ? null : new SatelliteContainerProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

/// <summary>
/// Owning wrapper for a native list of log-info entries, with three native constructors selected by
/// the C# overload used.
/// </summary>
public class SessionListContainerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SessionListContainerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(SessionListContainerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SessionListContainerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_SessionListContainerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(System.Object obj) {
    if (obj == null)
      return false;
    if ( !(obj is SessionListContainerProxy) )
        return false;
    return ( this.swigCPtr.Handle == ((SessionListContainerProxy)obj).swigCPtr.Handle );
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Builds the list from an existing vector of log-info containers, passed by its native pointer.
  /// </summary>
  public SessionListContainerProxy(LogInfoContainerVector sessionInfoList) : this(NativeGnss.CSharp_new_SessionListContainerProxy__SWIG_0(LogInfoContainerVector.GetCPtr(sessionInfoList)), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public SessionListContainerProxy() : this(NativeGnss.CSharp_new_SessionListContainerProxy__SWIG_1(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public LogInfoContainerVector getSessionInfo() {
    // The vector returned from native code is wrapped with ownership true, so the caller is
    // responsible for disposing it.
    LogInfoContainerVector ret = new LogInfoContainerVector(NativeGnss.CSharp_SessionListContainerProxy_getSessionInfo(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Copy constructor: copyMe's handle goes to the native copy routine, and a null copyMe passes a
  /// zero handle.
  /// </summary>
  public SessionListContainerProxy(SessionListContainerProxy copyMe) : this(NativeGnss.CSharp_new_SessionListContainerProxy__SWIG_2(SessionListContainerProxy.GetHandle(copyMe)), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public void clearList() {
    NativeGnss.CSharp_SessionListContainerProxy_clearList(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public void addLogInfo(LogInfoContainerProxy logInfo) {
    // Appends one entry by passing the log-info wrapper's native pointer; the list's own handle
    // identifies the target.
    NativeGnss.CSharp_SessionListContainerProxy_addLogInfo(swigCPtr, LogInfoContainerProxy.GetCPtr(logInfo));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

/// <summary>
/// Read-only list over a native string vector, enumerated the same way as the satellite-type
/// vector: each step re-reads the size and fetches one element.
/// </summary>
public class StringVectorGNSS : IEnumerable<string>, IEnumerable
 {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StringVectorGNSS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(StringVectorGNSS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StringVectorGNSS() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_StringVectorGNSS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  } 

  IEnumerator<string> IEnumerable<string>.GetEnumerator() {
    return new StringVectorGNSSEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new StringVectorGNSSEnumerator(this);
  }

  public StringVectorGNSSEnumerator GetEnumerator() {
    return new StringVectorGNSSEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class StringVectorGNSSEnumerator : IEnumerator<string>, IDisposable
  {
    private StringVectorGNSS collectionRef;
    private int currentIndex;
    private object currentObject;

    public StringVectorGNSSEnumerator(StringVectorGNSS collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public string Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (string)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      } else {
	currentObject = null;
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public StringVectorGNSS() : this(NativeGnss.CSharp_new_StringVectorGNSS(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public uint size() {
    uint ret = NativeGnss.CSharp_StringVectorGNSS_size(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public string getitem(int index) {
    // The string comes back already converted to a managed string, so no native pointer is kept
    // for it.
    string ret = NativeGnss.CSharp_StringVectorGNSS_getitem(swigCPtr, index);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

/// <summary>
/// Owning wrapper for a native survey log configuration whose antenna-height configuration can be
/// read and replaced.
/// </summary>
public class SurveyLogConfigurationProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SurveyLogConfigurationProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(SurveyLogConfigurationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SurveyLogConfigurationProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_SurveyLogConfigurationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(System.Object obj) {
    if (obj == null)
      return false;
    if ( !(obj is SurveyLogConfigurationProxy) )
        return false;
    return ( this.swigCPtr.Handle == ((SurveyLogConfigurationProxy)obj).swigCPtr.Handle );
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public SurveyLogConfigurationProxy(AntennaHeightConfigurationProxy antennaHeightConfiguration) : this(NativeGnss.CSharp_new_SurveyLogConfigurationProxy(AntennaHeightConfigurationProxy.GetCPtr(antennaHeightConfiguration)), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public AntennaHeightConfigurationProxy getAntennaHeightConfiguration() {
    IntPtr cPtr =  NativeGnss.CSharp_SurveyLogConfigurationProxy_getAntennaHeightConfiguration(swigCPtr);
    // Returns a borrowed wrapper (ownership false) over the configuration's antenna-height object,
    // or null for a zero pointer; disposing it does not delete the native object.
    AntennaHeightConfigurationProxy ret = (cPtr == IntPtr.Zero) ? null : new AntennaHeightConfigurationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public void setAntennaHeightConfiguration(AntennaHeightConfigurationProxy antennaHeightConfiguration) {
    // Passes the new antenna-height configuration by native pointer. Whether the native side
    // copies it or keeps the pointer is decided by the native code, not here.
    NativeGnss.CSharp_SurveyLogConfigurationProxy_setAntennaHeightConfiguration(swigCPtr, AntennaHeightConfigurationProxy.GetCPtr(antennaHeightConfiguration));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
