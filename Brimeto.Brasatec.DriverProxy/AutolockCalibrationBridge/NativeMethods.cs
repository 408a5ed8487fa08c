/*
 * Carries errors and strings from the native TotalStation library into .NET. The static
 * constructor creates one instance of each of the three nested callback classes, which makes their
 * static constructors hand managed delegates to the native side. From then on, a native failure
 * calls back into one of those delegates, which builds a .NET exception and parks it in
 * PendingException for the current thread. Wrapper methods call into native code and then check
 * HasPendingException, throwing whatever TakePendingException returns, so an error raised during a
 * native call surfaces as an ordinary exception once the call returns.
 */
using System;
using System.Runtime.InteropServices;

namespace AutolockCalibrationBridge {

internal partial class NativeMethods {

  /// <summary>
  /// Held in static fields because creating the instances is what forces the nested static
  /// constructors, and with them the native registrations, to run.
  /// </summary>
  protected static ExceptionCallbacks exceptionCallbacks;
  protected static StringCallbackRegistrar stringCallbacks;
  private static MeasurementCallbacks measurementCallbacks;

  /// <summary>
  /// Runs before the first use of any static member of NativeMethods, so the callbacks are
  /// registered before this class's own members are used.
  /// </summary>
  static NativeMethods() {
    exceptionCallbacks = new ExceptionCallbacks();
    stringCallbacks = new StringCallbackRegistrar();
    measurementCallbacks = new MeasurementCallbacks();
  }

  /// <summary>
  /// Turns the native library's standard error reports into .NET exceptions. Each handler takes
  /// whatever exception is already pending on this thread and wraps it as the inner exception of
  /// the new one, so a chain of native errors arrives as one nested exception.
  /// </summary>
  protected class ExceptionCallbacks {
    public delegate void ExceptionHandler(string message);
    public delegate void ArgumentExceptionHandler(string message, string paramName);

    /// <summary>
    /// The delegates live in static fields so they stay reachable for as long as native code may
    /// call the function pointers made from them; without these references the garbage collector
    /// could reclaim them.
    /// </summary>
    private static ExceptionHandler applicationDelegate;
    private static ExceptionHandler arithmeticDelegate;
    private static ExceptionHandler divideByZeroDelegate;
    private static ExceptionHandler indexOutOfRangeDelegate;
    private static ExceptionHandler invalidCastDelegate;
    private static ExceptionHandler invalidOperationDelegate;
    private static ExceptionHandler ioDelegate;
    private static ExceptionHandler nullReferenceDelegate;
    private static ExceptionHandler outOfMemoryDelegate;
    private static ExceptionHandler overflowDelegate;
    private static ExceptionHandler systemExceptionDelegate;
    private static ArgumentExceptionHandler argumentDelegate;
    private static ArgumentExceptionHandler argumentNullDelegate;
    private static ArgumentExceptionHandler argumentOutOfRangeDelegate;

    /// <summary>
    /// Takes the eleven message-only handlers; the parameter order must match what the native side
    /// expects, and the static constructor passes them in that order.
    /// </summary>
    [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="SWIGRegisterExceptionCallbacks_TorvaDorTotalStation")]
    public static extern void SWIGRegisterExceptionCallbacks_TorvaDorTotalStation(ExceptionHandler applicationDelegate, ExceptionHandler arithmeticDelegate, ExceptionHandler divideByZeroDelegate, ExceptionHandler indexOutOfRangeDelegate, ExceptionHandler invalidCastDelegate, ExceptionHandler invalidOperationDelegate, ExceptionHandler ioDelegate, ExceptionHandler nullReferenceDelegate, ExceptionHandler outOfMemoryDelegate, ExceptionHandler overflowDelegate, ExceptionHandler systemExceptionDelegate);

    /// <summary>
    /// Takes the three handlers that also receive the name of the offending parameter.
    /// </summary>
    [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_TorvaDorTotalStation")]
    public static extern void SWIGRegisterExceptionArgumentCallbacks_TorvaDorTotalStation(ArgumentExceptionHandler argumentDelegate, ArgumentExceptionHandler argumentNullDelegate, ArgumentExceptionHandler argumentOutOfRangeDelegate);

    /// <summary>
    /// Example: if an ArithmeticException is pending when this runs, it is taken off the thread and
    /// becomes the InnerException of the new ApplicationException, leaving exactly one exception
    /// pending.
    /// </summary>
    static private void SWIG_CSharpApplicationException(string message) {
      PendingException.SetPendingException(new System.ApplicationException(message, PendingException.TakePendingException()));
    }

    static private void SWIG_CSharpArithmeticException(string message) {
      PendingException.SetPendingException(new System.ArithmeticException(message, PendingException.TakePendingException()));
    }

    static private void SWIG_CSharpDivideByZeroException(string message) {
      PendingException.SetPendingException(new System.DivideByZeroException(message, PendingException.TakePendingException()));
    }

    static private void SWIG_CSharpIndexOutOfRangeException(string message) {
      PendingException.SetPendingException(new System.IndexOutOfRangeException(message, PendingException.TakePendingException()));
    }

    static private void SWIG_CSharpInvalidCastException(string message) {
      PendingException.SetPendingException(new System.InvalidCastException(message, PendingException.TakePendingException()));
    }

    static private void SWIG_CSharpInvalidOperationException(string message) {
      PendingException.SetPendingException(new System.InvalidOperationException(message, PendingException.TakePendingException()));
    }

    static private void SWIG_CSharpIOException(string message) {
      PendingException.SetPendingException(new System.IO.IOException(message, PendingException.TakePendingException()));
    }

    static private void SWIG_CSharpNullReferenceException(string message) {
      PendingException.SetPendingException(new System.NullReferenceException(message, PendingException.TakePendingException()));
    }

    static private void SWIG_CSharpOutOfMemoryException(string message) {
      PendingException.SetPendingException(new System.OutOfMemoryException(message, PendingException.TakePendingException()));
    }

    static private void SWIG_CSharpOverflowException(string message) {
      PendingException.SetPendingException(new System.OverflowException(message, PendingException.TakePendingException()));
    }

    static private void SWIG_CSharpSystemException(string message) {
      PendingException.SetPendingException(new System.SystemException(message, PendingException.TakePendingException()));
    }

    /// <summary>
    /// ArgumentException has a constructor taking message, parameter name and inner exception, so
    /// chaining works as in the handlers above.
    /// </summary>
    static private void SWIG_CSharpArgumentException(string message, string paramName) {
      PendingException.SetPendingException(new System.ArgumentException(message, paramName, PendingException.TakePendingException()));
    }

    /// <summary>
    /// ArgumentNullException takes paramName before message and is built without an inner exception
    /// here, so an earlier pending exception survives only as text: its Message is appended to the
    /// new message.
    /// </summary>
    static private void SWIG_CSharpArgumentNullException(string message, string paramName) {
      System.Exception innerException = PendingException.TakePendingException();
      if (innerException != null) {
        message += " Inner Exception: " + innerException.Message;
      }
      PendingException.SetPendingException(new System.ArgumentNullException(paramName, message));
    }

    /// <summary>
    /// Same text-only chaining as for ArgumentNullException; an earlier message "bad" and a new
    /// message "x too big" give "x too big Inner Exception: bad".
    /// </summary>
    static private void SWIG_CSharpArgumentOutOfRangeException(string message, string paramName) {
      System.Exception innerException = PendingException.TakePendingException();
      if (innerException != null) {
        message += " Inner Exception: " + innerException.Message;
      }
      PendingException.SetPendingException(new System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Builds all fourteen delegates first and only then registers them, so no field is null when
    /// it is handed to native code.
    /// </summary>
    static ExceptionCallbacks() {
      applicationDelegate = new ExceptionHandler(SWIG_CSharpApplicationException);
      arithmeticDelegate = new ExceptionHandler(SWIG_CSharpArithmeticException);
      divideByZeroDelegate = new ExceptionHandler(SWIG_CSharpDivideByZeroException);
      indexOutOfRangeDelegate = new ExceptionHandler(SWIG_CSharpIndexOutOfRangeException);
      invalidCastDelegate = new ExceptionHandler(SWIG_CSharpInvalidCastException);
      invalidOperationDelegate = new ExceptionHandler(SWIG_CSharpInvalidOperationException);
      ioDelegate = new ExceptionHandler(SWIG_CSharpIOException);
      nullReferenceDelegate = new ExceptionHandler(SWIG_CSharpNullReferenceException);
      outOfMemoryDelegate = new ExceptionHandler(SWIG_CSharpOutOfMemoryException);
      overflowDelegate = new ExceptionHandler(SWIG_CSharpOverflowException);
      systemExceptionDelegate = new ExceptionHandler(SWIG_CSharpSystemException);
      argumentDelegate = new ArgumentExceptionHandler(SWIG_CSharpArgumentException);
      argumentNullDelegate = new ArgumentExceptionHandler(SWIG_CSharpArgumentNullException);
      argumentOutOfRangeDelegate = new ArgumentExceptionHandler(SWIG_CSharpArgumentOutOfRangeException);
      SWIGRegisterExceptionCallbacks_TorvaDorTotalStation(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemExceptionDelegate);
      SWIGRegisterExceptionArgumentCallbacks_TorvaDorTotalStation(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Holds at most one exception per thread, from the moment a native callback reports an error
  /// until the wrapper that made the native call throws it.
  /// </summary>
  public class PendingException {
    /// <summary>
    /// Per-thread slot, so an error raised during one thread's native call is thrown on that thread
    /// only.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException;
    /// <summary>
    /// Shared by all threads and changed only under a lock on typeof(NativeMethods); it counts
    /// exceptions set but not yet taken across the process and gives a quick test before the
    /// thread-local slot is read.
    /// </summary>
    private static int numExceptionsPending;

    /// <summary>
    /// True only when the shared count is positive and this thread's slot is filled. For example,
    /// with one exception pending on thread A, thread B sees a count of 1 but an empty slot, and
    /// gets false.
    /// </summary>
    public static bool HasPendingException {
      get {
        bool pending = false;
        if (numExceptionsPending > 0) {
          if (pendingException != null) {
            pending = true;
          }
        }
        return pending;
      }
    }

    /// <summary>
    /// Refuses to overwrite: if this thread already holds an exception, that one is described in
    /// the message of a new ApplicationException with e as its inner exception, and that is thrown
    /// at the caller instead of storing e.
    /// </summary>
    public static void SetPendingException(Exception e) {
      if (pendingException != null) {
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      }
      pendingException = e;
      lock (typeof(NativeMethods)) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns null when nothing is pending for this thread; otherwise it clears the slot and
    /// lowers the shared count, so each pending exception is handed out once.
    /// </summary>
    public static Exception TakePendingException() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock (typeof(NativeMethods)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }

    static PendingException() {
    }
  }

  /// <summary>
  /// Registers a callback that native code uses to obtain a .NET string.
  /// </summary>
  protected class StringCallbackRegistrar {
    public delegate string StringCallback(string message);

    private static StringCallback stringDelegate;

    [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="SWIGRegisterStringCallback_TorvaDorTotalStation")]
    public static extern void SWIGRegisterStringCallback_TorvaDorTotalStation(StringCallback stringDelegate);

    /// <summary>
    /// Returns its argument unchanged; the conversion from native character data happens in
    /// delegate marshaling at the boundary, not in this body.
    /// </summary>
    static private string CreateString(string cString) {
      return cString;
    }

    static StringCallbackRegistrar() {
      stringDelegate = new StringCallback(CreateString);
      SWIGRegisterStringCallback_TorvaDorTotalStation(stringDelegate);
    }
  }

  /// <summary>
  /// Pairs a raw native address with a length in a single value.
  /// </summary>
  public struct PointerLength {
    public System.IntPtr Pointer;
    public uint Length;
    public PointerLength(System.IntPtr pointer, uint length) {
      this.Pointer = pointer;
      this.Length = length;
    }
  }

  /// <summary>
  /// Routes the library's measurement-specific failures into PendingException as the Observations
  /// exception types. It also gives this module an identifier under which a shared exception helper
  /// can set pending exceptions here.
  /// </summary>
  private class MeasurementCallbacks {
    public delegate void InvalidMeasurementCallback(bool isAtrProblemObservation, bool isCompensatorProblemObservation, bool isCompensatorActive);
    public delegate void InvalidTrackingCallback(bool containerContainsMeasurement, bool containerContainsHorizontalAngleRate, bool containerContainsVerticalAngleRate);

    private static InvalidMeasurementCallback invalidMeasurementDelegate;
    private static InvalidTrackingCallback invalidTrackingDelegate;
    /// <summary>
    /// Only its hash code matters: the same value goes to the native module as its identifier and
    /// to the helper as the key for this module's exception setter.
    /// </summary>
    private static object exceptionHelper;

    [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint = "BrasatecInvalidMeasurementExceptionRegisterCallback")]
    public static extern void BrasatecInvalidMeasurementExceptionRegisterCallback(InvalidMeasurementCallback brasatecInvalidMeasurementExceptionSetDelegate);

    [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint = "BrasatecInvalidTrackingObservationsExceptionRegisterCallback")]
    public static extern void BrasatecInvalidTrackingObservationsExceptionRegisterCallback(InvalidTrackingCallback brasatecInvalidTrackingObservationsExceptionSetDelegate);

    [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="SetModuleTypeIdentifier_TorvaDorTotalStation")]
    public static extern void SetModuleTypeIdentifier_TorvaDorTotalStation(int moduleTypeIdentifier);

    /// <summary>
    /// The first constructor argument is passed as null, and the three flags are forwarded in the
    /// order received.
    /// </summary>
    static void BrasatecInvalidMeasurementExceptionSet(bool isAtrProblemObservation, bool isCompensatorProblemObservation, bool isCompensatorActive) {
      PendingException.SetPendingException(new Brimeto.Brasatec.Interfaces.TotalStation.Observations.InvalidMeasurementException(null, isAtrProblemObservation, isCompensatorProblemObservation, isCompensatorActive));
    }

    static void BrasatecInvalidTrackingObservationsExceptionSet(bool containerContainsMeasurement, bool containerContainsHorizontalAngleRate, bool containerContainsVerticalAngleRate) {
      PendingException.SetPendingException(new Brimeto.Brasatec.Interfaces.TotalStation.Observations.InvalidTrackingObservationsException(null, containerContainsMeasurement, containerContainsHorizontalAngleRate, containerContainsVerticalAngleRate));
    }

    /// <summary>
    /// The identifier is set and the setter is added before the two measurement callbacks are
    /// registered.
    /// </summary>
    static MeasurementCallbacks() {
      invalidMeasurementDelegate = new InvalidMeasurementCallback(BrasatecInvalidMeasurementExceptionSet);
      invalidTrackingDelegate = new InvalidTrackingCallback(BrasatecInvalidTrackingObservationsExceptionSet);
      exceptionHelper = new object();
      // The hash code of a new object serves as this module's value; GetHashCode on the same
      // object returns the same number each time, so both registrations share one key.
      SetModuleTypeIdentifier_TorvaDorTotalStation(exceptionHelper.GetHashCode());
      Brimeto.Brasatec.DriverProxy.Common.Wrapper.TorvaDorCommonPINVOKE.BrasatecExceptionHelper.AddExceptionSetter(exceptionHelper.GetHashCode(), new Brimeto.Brasatec.DriverProxy.Common.Wrapper.TorvaDorCommonPINVOKE.BrasatecExceptionHelper.BrasatecExceptionSetDelegate(PendingException.SetPendingException));
      BrasatecInvalidMeasurementExceptionRegisterCallback(invalidMeasurementDelegate);
      BrasatecInvalidTrackingObservationsExceptionRegisterCallback(invalidTrackingDelegate);
    }
  }

  /// <summary>
  /// Releases a native object; HandleRef keeps the managed owner of the pointer alive until the
  /// call returns.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_delete_IBrasatecTiltCompensatorProxy")]
  public static extern void CSharp_delete_IBrasatecTiltCompensatorProxy(HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer; the caller decides how to wrap it and whether it owns it.
  /// </summary>
  [DllImport("Brimeto.Brasatec.CSWrapped.TotalStation.dll", EntryPoint="CSharp_ITargetProxy_getDirectReflexAdvancedTarget")]
  public static extern IntPtr CSharp_ITargetProxy_getDirectReflexAdvancedTarget(HandleRef jarg1);
}
}
