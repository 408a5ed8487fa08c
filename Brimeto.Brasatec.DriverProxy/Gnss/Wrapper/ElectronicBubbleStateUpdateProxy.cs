/*
 * Wraps a native object that carries one electronic bubble state and reads that state back. The
 * object is built from an enum value or copied from another wrapper. Each constructor gives the
 * wrapper ownership, so Dispose or the finalizer deletes the native object once. Every native call
 * is followed by a pending-exception check.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ElectronicBubbleStateUpdateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ElectronicBubbleStateUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, and the copy constructor passes that handle on, so copying from
  /// null hands native code a null pointer.
  /// </summary>
  internal static HandleRef GetBubbleUpdateHandle(ElectronicBubbleStateUpdateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ElectronicBubbleStateUpdateProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeGnss.CSharp_delete_ElectronicBubbleStateUpdateProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality compares native pointers, not state. Two wrappers around the same native object are
  /// equal, and so are two disposed wrappers, which both hold zero.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ElectronicBubbleStateUpdateProxy)
      equal = (((ElectronicBubbleStateUpdateProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    // The 64-bit pointer is truncated to its low 32 bits. This stays consistent with Equals, since
    // equal handles give equal hashes.
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The enum crosses the boundary as its int value.
  /// </summary>
  public ElectronicBubbleStateUpdateProxy(ElectronicBubbleStateProxy electronicBubbleState) : this(NativeGnss.CSharp_new_ElectronicBubbleStateUpdateProxy__SWIG_0((int)electronicBubbleState), true) {
  if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public ElectronicBubbleStateUpdateProxy(ElectronicBubbleStateUpdateProxy src) : this(NativeGnss.CSharp_new_ElectronicBubbleStateUpdateProxy__SWIG_1(ElectronicBubbleStateUpdateProxy.GetBubbleUpdateHandle(src)), true) {
  if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public ElectronicBubbleStateProxy getElectronicBubbleState() {
    // The native int is cast back to the enum, and C# does not check that the result is a defined
    // member.
    ElectronicBubbleStateProxy ret = (ElectronicBubbleStateProxy)NativeGnss.CSharp_ElectronicBubbleStateUpdateProxy_getElectronicBubbleState(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
