/*
 * Wraps a native progress event that holds a byte percentage, either created from managed code or
 * adopted from an existing pointer. Its identity is the native pointer: Equals compares handle
 * addresses and GetHashCode comes from the same address. Dispose deletes the native object only
 * when this wrapper owns it, then zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{

public class SearchProgressEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal SearchProgressEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(SearchProgressEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SearchProgressEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        global::AutolockCalibrationBridge.NativeMethods.delete_SearchProgressEventProxy(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Two wrappers are equal when both handles are zero or both hold the same native address;
  /// ownership flags are not compared.
  /// </summary>
  public override bool Equals(object obj) {
  	bool cMemoryOwnEqual;
  	IntPtr thisCPtr;

	if(obj == null) {
		cMemoryOwnEqual = false;
	} else {
  		SearchProgressEventProxy rhs = obj as SearchProgressEventProxy;

		if(rhs == null) {
			cMemoryOwnEqual = false;
		} else if((thisCPtr = swigCPtr.Handle) == IntPtr.Zero) {
			cMemoryOwnEqual = (rhs.swigCPtr.Handle == IntPtr.Zero);
  		} else {
  			cMemoryOwnEqual = (thisCPtr.ToInt64() == rhs.swigCPtr.Handle.ToInt64());
		}
	}

    return cMemoryOwnEqual;
  }

  public override int GetHashCode() {
    // Truncates the 64-bit address to int, so equal handles always give equal hashes.
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Creates an owning native event; the byte type keeps percentage within 0–255.
  /// </summary>
  public SearchProgressEventProxy(byte percentage) : this(global::AutolockCalibrationBridge.NativeMethods.new_SearchProgressEventProxy(percentage), true) {
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public byte getSearchProgress() {
    byte ret = global::AutolockCalibrationBridge.NativeMethods.SearchProgressEventProxy_getSearchProgress(swigCPtr);
    if (global::AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw global::AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }
}
}
