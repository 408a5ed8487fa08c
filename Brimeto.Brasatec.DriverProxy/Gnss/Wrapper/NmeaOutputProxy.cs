/*
 * Wraps a native output object built from a string and reads its output text back. The wrapper
 * deletes the native object its public constructor creates, once, on Dispose or finalization.
 * Identity is the native pointer, so two wrappers are equal exactly when they hold the same
 * pointer value.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;

public class NmeaOutputProxy : global::System.IDisposable {
  protected bool swigCMemOwn;
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal NmeaOutputProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetNativeHandle(NmeaOutputProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~NmeaOutputProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Only an owning wrapper deletes; clearing the flag first keeps a second Dispose from
      // deleting again.
      if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        global::App.ElectronicBubble.NativeGnss.CSharp_delete_NmeaOutputProxy(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is NmeaOutputProxy) {
      NmeaOutputProxy p = (NmeaOutputProxy)obj;
      // Wrappers reset to a zero handle by Dispose compare equal to each other.
      equal = (p.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Keeps only the low 32 bits of the pointer; equal pointers still give equal hashes, which is
    // what Equals requires.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public NmeaOutputProxy(string nmeaOutputString) : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_NmeaOutputProxy(nmeaOutputString), true) {
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }

  public string getOutput() {
    // Any exception the native call left pending is thrown before the string is returned.
    string ret = global::App.ElectronicBubble.NativeGnss.CSharp_NmeaOutputProxy_getOutput(swigCPtr);
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
