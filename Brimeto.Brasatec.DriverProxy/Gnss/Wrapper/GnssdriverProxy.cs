/*
 * Wraps native GNSS radio objects as managed classes that each hold a raw pointer and a flag
 * saying whether the wrapper must free that pointer. Every method passes its pointer to a function
 * on NativeGnss, then checks NativeGnss.PendingException and rethrows any error the native side
 * left there before returning. IRadioConfigurationGnssProxy is the shared base: its static getters
 * turn one base configuration into a specific configuration wrapper, and each derived wrapper
 * passes an upcast pointer to the base while keeping its own pointer. IRadioChannelVector exposes
 * a native sequence of channels through an indexer, Count and a restartable enumerator. Disposal
 * runs from the most derived class to the base, and only the first wrapper that still owns the
 * memory calls a native delete.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Read-only managed view over a native vector of channel wrappers; each read goes to native code
/// and is not cached here, apart from the enumerator's current element.
/// </summary>
public class IRadioChannelVector : global::System.Collections.Generic.IEnumerable<IRadioChannelProxy> {
  /// <summary>
  /// The HandleRef pairs the native address with this wrapper, which keeps the wrapper alive for
  /// the length of each native call that takes it.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector on Dispose; it is cleared once that
  /// delete has run.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal callers choose ownership: true means Dispose frees the native vector, false means
  /// this wrapper only borrows it.
  /// </summary>
  internal IRadioChannelVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(IRadioChannelVector obj) {
    // A null wrapper becomes a zero handle, so the native function receives a null pointer instead
    // of the call failing on the managed side.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose, so a wrapper that was never disposed still frees a native vector
  /// it owns.
  /// </summary>
  ~IRadioChannelVector() {
    this.Dispose();
  }

  /// <summary>
  /// Clears ownership before the native delete and zeroes the handle afterwards, so a second call,
  /// explicit or from the finalizer, finds a zero handle and deletes nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          global::App.ElectronicBubble.NativeGnss.CSharp_delete_IRadioChannelVector(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the memory, so a borrowed pointer
        // is not used again after Dispose.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Suppressing finalization here means an explicit Dispose stops the finalizer from running
      // Dispose a second time.
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <returns>
  ///  The element at the specified index.
  /// </returns>
  public IRadioChannelProxy this[int index]  {
    get {
      // Every index access is a native call through getitem, which builds a new non-owning element
      // wrapper each time.
      return getitem(index);
    }
  }

  /// <returns>
  ///  The size.
  /// </returns>
  public int Count {
    get {
      // The native size is unsigned and is cast straight to int for the .NET collection
      // interfaces.
      return (int)size();
    }
  }

  /// <summary>
  /// All three GetEnumerator forms return the same enumerator type, so foreach uses the public one
  /// and LINQ uses the interface ones without any difference in behavior.
  /// </summary>
  global::System.Collections.Generic.IEnumerator<IRadioChannelProxy> global::System.Collections.Generic.IEnumerable<IRadioChannelProxy>.GetEnumerator() {
    return new IRadioChannelVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new IRadioChannelVectorEnumerator(this);
  }

  public IRadioChannelVectorEnumerator GetEnumerator() {
    return new IRadioChannelVectorEnumerator(this);
  }

  /// <summary>
  /// Walks the vector by index and reads Count again on each MoveNext, so it follows the live
  /// native size rather than a snapshot.
  /// </summary>
  public sealed class IRadioChannelVectorEnumerator : global::System.Collections.Generic.IEnumerator<IRadioChannelProxy>, global::System.Collections.IEnumerator {
    private IRadioChannelVector collectionRef;
    /// <summary>
    /// Starts at -1, which Current treats as "before the first element".
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Holds the element fetched by MoveNext, so repeated reads of Current do not call native code
    /// again.
    /// </summary>
    private object currentObject;

    public IRadioChannelVectorEnumerator(IRadioChannelVector collection) {
      this.collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public IRadioChannelProxy Current {
      get {
        // Reading Current before the first MoveNext, or after Reset, lands here.
        if(currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        // After MoveNext returns false the index stays on the last element, so this check throws
        // only when Count has since dropped so that currentIndex is past the end.
        if(currentIndex>collectionRef.Count-1)
          throw new System.InvalidOperationException("Enumeration finished.");
        return (IRadioChannelProxy) currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int count =collectionRef.Count;
      // With Count 3, the index moves -1 to 0, 1 and 2, and the fourth call sees 2+1<3 as false
      // and returns false without moving.
      bool moveSuccessful = currentIndex+1<count;
      if(moveSuccessful){
        currentIndex++;
        // The element is fetched once per step and cached, so its wrapper does not change until
        // the next MoveNext.
        currentObject = collectionRef[currentIndex];
      }
      return moveSuccessful;
    }

    /// <summary>
    /// Going back to -1 lets the same enumerator walk the vector again from the start.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Only resets the cursor; it frees nothing, because the enumerator never owns the vector or
    /// any element.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = global::App.ElectronicBubble.NativeGnss.CSharp_IRadioChannelVector_size(IRadioChannelVector.GetCPtr(this));
    // An error raised in native code is stored, not thrown across the boundary, so it is taken and
    // thrown here after the call returns.
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public IRadioChannelProxy getitem(int index) {
    global::System.IntPtr cPtr = global::App.ElectronicBubble.NativeGnss.CSharp_IRadioChannelVector_getitem(IRadioChannelVector.GetCPtr(this), index);
    // A zero pointer becomes null; a non-zero one is wrapped with ownership false, so disposing
    // the element wrapper never deletes the native element.
    IRadioChannelProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IRadioChannelProxy(cPtr, false);
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The chained constructor creates the native vector and takes ownership of it before this body
  /// runs, so the pending-error check covers that creation call.
  /// </summary>
  public IRadioChannelVector() : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_IRadioChannelVector(), true) {
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }
}
}
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
/// <summary>
/// Typed view of a base configuration for reading and changing the air link speed, reached through
/// IRadioConfigurationGnssProxy.getAirLinkSpeed.
/// </summary>
public class IRadioConfigurationAirLinkSpeedProxy : IRadioConfigurationGnssProxy {
  /// <summary>
  /// Holds the derived pointer, which can differ from the upcast pointer held by the base, and each
  /// member of this class uses this one.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base receives the address after native upcasting and the same ownership flag, and this
  /// class keeps the address it was given for its own calls.
  /// </summary>
  internal IRadioConfigurationAirLinkSpeedProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(global::App.ElectronicBubble.NativeGnss.CSharp_IRadioConfigurationAirLinkSpeedProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(IRadioConfigurationAirLinkSpeedProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRadioConfigurationAirLinkSpeedProxy() {
    this.Dispose();
  }

  /// <summary>
  /// Runs the derived native delete when owned, then base.Dispose; because ownership is already
  /// cleared, the base only zeroes its own handle and never deletes the object a second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          // swigCMemOwn is the protected base field, so clearing it here is what stops the base
          // from issuing its own delete.
          swigCMemOwn = false;
          global::App.ElectronicBubble.NativeGnss.CSharp_delete_IRadioConfigurationAirLinkSpeedProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Two wrappers are equal when they point at the same native address, even if they are different
  /// managed instances.
  /// </summary>
  public override bool Equals(object obj) {
    IRadioConfigurationAirLinkSpeedProxy other = obj as IRadioConfigurationAirLinkSpeedProxy;
    if(other == null) {
      return false;
    }
    return other.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    // The hash comes from the native address, so wrappers that are Equal also share a hash.
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  ///  Get the list of speeds which will work with this hardware 
  /// </summary>
  /// <returns>
  ///  Returns the vector of all of the speeds supported by this hardware 
  /// </returns>
  public virtual IntVectorGNSS listSupportedSpeedRates() {
    // Unlike the element getters, the returned vector wrapper is built with ownership true.
    IntVectorGNSS ret = new IntVectorGNSS(global::App.ElectronicBubble.NativeGnss.CSharp_IRadioConfigurationAirLinkSpeedProxy_listSupportedSpeedRates(IRadioConfigurationAirLinkSpeedProxy.GetCPtr(this)), true);
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The answer for a given speed comes from native code on each call; this wrapper keeps no list
  /// of rates.
  /// </summary>
  public virtual bool isSpeedRateSupported(int speed) {
    bool ret = global::App.ElectronicBubble.NativeGnss.CSharp_IRadioConfigurationAirLinkSpeedProxy_isSpeedRateSupported(IRadioConfigurationAirLinkSpeedProxy.GetCPtr(this), speed);
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual int getSpeed() {
    int ret = global::App.ElectronicBubble.NativeGnss.CSharp_IRadioConfigurationAirLinkSpeedProxy_getSpeed(IRadioConfigurationAirLinkSpeedProxy.GetCPtr(this));
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The speed is passed to native code unchanged; any rejection reaches the caller only as a
  /// pending native error thrown on the next line.
  /// </summary>
  public virtual void setSpeed(int speed) {
    global::App.ElectronicBubble.NativeGnss.CSharp_IRadioConfigurationAirLinkSpeedProxy_setSpeed(IRadioConfigurationAirLinkSpeedProxy.GetCPtr(this), speed);
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }
  
}
}
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
/// <summary>
/// Typed view of a base configuration that switches forward error correction on or off, reached
/// through IRadioConfigurationGnssProxy.getForwardErrorCorrection.
/// </summary>
public class IRadioConfigurationForwardErrorCorrectionProxy : IRadioConfigurationGnssProxy {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// As with the other derived wrappers, the base is given the upcast address and this class keeps
  /// the address it was passed.
  /// </summary>
  internal IRadioConfigurationForwardErrorCorrectionProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(global::App.ElectronicBubble.NativeGnss.CSharp_IRadioConfigurationForwardErrorCorrectionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(IRadioConfigurationForwardErrorCorrectionProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRadioConfigurationForwardErrorCorrectionProxy() {
    this.Dispose();
  }

  /// <summary>
  /// Deletes through the derived native function when owned, then lets the base zero its own
  /// handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          global::App.ElectronicBubble.NativeGnss.CSharp_delete_IRadioConfigurationForwardErrorCorrectionProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // base.Dispose also calls GC.SuppressFinalize and takes the same lock again on this object,
      // which is allowed because the lock is re-entrant.
      base.Dispose();
    }
  }

  /// <summary>
  /// Compares this class's own pointer, so only wrappers of this type can be equal here.
  /// </summary>
  public override bool Equals(object obj) {
    IRadioConfigurationForwardErrorCorrectionProxy other = obj as IRadioConfigurationForwardErrorCorrectionProxy;
    if(other == null) {
      return false;
    }
    return other.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Reads the current setting from native code on each call, so the value is never stale on the
  /// managed side.
  /// </summary>
  public virtual bool getErrorCorrectionOn() {
    bool ret = global::App.ElectronicBubble.NativeGnss.CSharp_IRadioConfigurationForwardErrorCorrectionProxy_getErrorCorrectionOn(IRadioConfigurationForwardErrorCorrectionProxy.GetCPtr(this));
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The flag is passed by value and any native failure comes back through the pending error check.
  /// </summary>
  public virtual void setErrorCorrectionOn(bool errorCorrection) {
    global::App.ElectronicBubble.NativeGnss.CSharp_IRadioConfigurationForwardErrorCorrectionProxy_setErrorCorrectionOn(IRadioConfigurationForwardErrorCorrectionProxy.GetCPtr(this), errorCorrection);
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }
  
}
}
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base wrapper for a radio configuration; it reports the protocol and offers static getters that
/// return narrower configuration views of one object.
/// </summary>
public class IRadioConfigurationGnssProxy : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Protected so that derived Dispose methods can clear it first and keep this class from deleting
  /// the object a second time.
  /// </summary>
  protected bool swigCMemOwn;

  internal IRadioConfigurationGnssProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(IRadioConfigurationGnssProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// A derived wrapper's finalizer and this one both lead to the virtual Dispose, so the most
  /// derived cleanup always runs first.
  /// </summary>
  ~IRadioConfigurationGnssProxy() {
    this.Dispose();
  }

  /// <summary>
  /// When reached from a derived Dispose, swigCMemOwn is already false, so this only zeroes the
  /// base handle and suppresses finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          global::App.ElectronicBubble.NativeGnss.CSharp_delete_IRadioConfigurationGnssProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The as-cast also accepts derived wrappers, and it compares the upcast addresses held by this
  /// base class.
  /// </summary>
  public override bool Equals(object obj) {
    IRadioConfigurationGnssProxy other = obj as IRadioConfigurationGnssProxy;
    if(other == null) {
      return false;
    }
    return other.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual RadioProtocolTypeProxy getRadioProtocol() {
    int ret = global::App.ElectronicBubble.NativeGnss.CSharp_IRadioConfigurationGnssProxy_getRadioProtocol(IRadioConfigurationGnssProxy.GetCPtr(this));
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    // The native int is cast straight to the enum, so a value with no named member still arrives
    // as a plain number.
    return (RadioProtocolTypeProxy)ret;
  }

  /// <summary>
  /// Passing null sends a zero pointer to native code. A zero result becomes null, so callers must
  /// check for null before using the returned view.
  /// </summary>
  public static IRadioConfigurationAirLinkSpeedProxy getAirLinkSpeed(IRadioConfigurationGnssProxy iObj) {
    global::System.IntPtr cPtr = global::App.ElectronicBubble.NativeGnss.CSharp_IRadioConfigurationGnssProxy_getAirLinkSpeed(IRadioConfigurationGnssProxy.GetCPtr(iObj));
    // The view is built with ownership false, so disposing it never deletes the object that iObj
    // refers to.
    IRadioConfigurationAirLinkSpeedProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IRadioConfigurationAirLinkSpeedProxy(cPtr, false);
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Follows the same pattern as getAirLinkSpeed: a native lookup on the base pointer, null on a
  /// zero result, and a non-owning wrapper otherwise.
  /// </summary>
  public static IRadioConfigurationForwardErrorCorrectionProxy getForwardErrorCorrection(IRadioConfigurationGnssProxy iObj) {
    global::System.IntPtr cPtr = global::App.ElectronicBubble.NativeGnss.CSharp_IRadioConfigurationGnssProxy_getForwardErrorCorrection(IRadioConfigurationGnssProxy.GetCPtr(iObj));
    IRadioConfigurationForwardErrorCorrectionProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IRadioConfigurationForwardErrorCorrectionProxy(cPtr, false);
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning output power view, or null when native code returns a zero pointer.
  /// </summary>
  public static IRadioConfigurationOutputPowerProxy getOutputPower(IRadioConfigurationGnssProxy iObj) {
    global::System.IntPtr cPtr = global::App.ElectronicBubble.NativeGnss.CSharp_IRadioConfigurationGnssProxy_getOutputPower(IRadioConfigurationGnssProxy.GetCPtr(iObj));
    IRadioConfigurationOutputPowerProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IRadioConfigurationOutputPowerProxy(cPtr, false);
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning Satel view, or null when native code returns a zero pointer.
  /// </summary>
  public static IRadioConfigurationSatelProxy getSatel(IRadioConfigurationGnssProxy iObj) {
    global::System.IntPtr cPtr = global::App.ElectronicBubble.NativeGnss.CSharp_IRadioConfigurationGnssProxy_getSatel(IRadioConfigurationGnssProxy.GetCPtr(iObj));
    IRadioConfigurationSatelProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IRadioConfigurationSatelProxy(cPtr, false);
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning scrambler view, or null when native code returns a zero pointer.
  /// </summary>
  public static IRadioConfigurationScramblerProxy getScrambler(IRadioConfigurationGnssProxy iObj) {
    global::System.IntPtr cPtr = global::App.ElectronicBubble.NativeGnss.CSharp_IRadioConfigurationGnssProxy_getScrambler(IRadioConfigurationGnssProxy.GetCPtr(iObj));
    IRadioConfigurationScramblerProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IRadioConfigurationScramblerProxy(cPtr, false);
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning sensitivity view, or null when native code returns a zero pointer.
  /// </summary>
  public static IRadioConfigurationSensitivityProxy getSensitivity(IRadioConfigurationGnssProxy iObj) {
    global::System.IntPtr cPtr = global::App.ElectronicBubble.NativeGnss.CSharp_IRadioConfigurationGnssProxy_getSensitivity(IRadioConfigurationGnssProxy.GetCPtr(iObj));
    IRadioConfigurationSensitivityProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IRadioConfigurationSensitivityProxy(cPtr, false);
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The native call is getTransparent but the wrapper type returned is
  /// IRadioConfigurationBrimetoProxy; the name and the type are kept as the native binding gives
  /// them.
  /// </summary>
  public static IRadioConfigurationBrimetoProxy getTransparent(IRadioConfigurationGnssProxy iObj) {
    global::System.IntPtr cPtr = global::App.ElectronicBubble.NativeGnss.CSharp_IRadioConfigurationGnssProxy_getTransparent(IRadioConfigurationGnssProxy.GetCPtr(iObj));
    IRadioConfigurationBrimetoProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IRadioConfigurationBrimetoProxy(cPtr, false);
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning TransparentFST view, or null when native code returns a zero pointer.
  /// </summary>
  public static IRadioConfigurationTransparentFSTProxy getTransparentFST(IRadioConfigurationGnssProxy iObj) {
    global::System.IntPtr cPtr = global::App.ElectronicBubble.NativeGnss.CSharp_IRadioConfigurationGnssProxy_getTransparentFST(IRadioConfigurationGnssProxy.GetCPtr(iObj));
    IRadioConfigurationTransparentFSTProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IRadioConfigurationTransparentFSTProxy(cPtr, false);
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Each TrimMark getter calls its own native function and wraps the result in its own type, with
  /// the same null and ownership rules as the other getters.
  /// </summary>
  public static IRadioConfigurationTrimMark2Proxy getTrimMark2(IRadioConfigurationGnssProxy iObj) {
    global::System.IntPtr cPtr = global::App.ElectronicBubble.NativeGnss.CSharp_IRadioConfigurationGnssProxy_getTrimMark2(IRadioConfigurationGnssProxy.GetCPtr(iObj));
    IRadioConfigurationTrimMark2Proxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IRadioConfigurationTrimMark2Proxy(cPtr, false);
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static IRadioConfigurationTrimMark3Proxy getTrimMark3(IRadioConfigurationGnssProxy iObj) {
    global::System.IntPtr cPtr = global::App.ElectronicBubble.NativeGnss.CSharp_IRadioConfigurationGnssProxy_getTrimMark3(IRadioConfigurationGnssProxy.GetCPtr(iObj));
    IRadioConfigurationTrimMark3Proxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IRadioConfigurationTrimMark3Proxy(cPtr, false);
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning TrimTalk450S view, or null when native code returns a zero pointer.
  /// </summary>
  public static IRadioConfigurationTrimTalk450SProxy getTrimTalk450s(IRadioConfigurationGnssProxy iObj) {
    global::System.IntPtr cPtr = global::App.ElectronicBubble.NativeGnss.CSharp_IRadioConfigurationGnssProxy_getTrimTalk450s(IRadioConfigurationGnssProxy.GetCPtr(iObj));
    IRadioConfigurationTrimTalk450SProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IRadioConfigurationTrimTalk450SProxy(cPtr, false);
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The returned view borrows its pointer like the other getters, so it must not outlive the
  /// configuration it came from.
  /// </summary>
  public static IRadioConfigurationTT450S_HWProxy getTT450s_hw(IRadioConfigurationGnssProxy iObj) {
    global::System.IntPtr cPtr = global::App.ElectronicBubble.NativeGnss.CSharp_IRadioConfigurationGnssProxy_getTT450s_hw(IRadioConfigurationGnssProxy.GetCPtr(iObj));
    IRadioConfigurationTT450S_HWProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IRadioConfigurationTT450S_HWProxy(cPtr, false);
    if(global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }
  
}
}
