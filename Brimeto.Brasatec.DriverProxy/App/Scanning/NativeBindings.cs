using System;
using System.Runtime.InteropServices;

namespace App.Scanning {

/// <summary>
/// Entry points of the native scanner library (Brimeto.Brasatec.CSWrapped.Scanner.dll) and the
/// callbacks through which that library reports errors and hands over strings.
/// </summary>
internal class NativeBindings {

  /// <summary>
  /// This must stay a const, because DllImport takes the library name as an attribute argument,
  /// which has to be a compile-time constant. Every entry point below is resolved from this one
  /// file.
  /// </summary>
  private const string LibraryName = "Brimeto.Brasatec.CSWrapped.Scanner.dll";

  /// <summary>
  /// The instances carry no state of their own; creating them is what runs the registrations.
  /// </summary>
  protected static ExceptionCallbacks exceptionCallbacks;
  protected static StringCallbacks stringCallbacks;
  private static ModuleRegistration moduleRegistration;

  /// <summary>
  /// Creating the nested instances runs their static constructors, so every callback is
  /// registered with the native library before the first entry point of this class is called.
  /// </summary>
  static NativeBindings() {
    // ExceptionCallbacks is created first so its handlers are already registered when the string
    // and module registrations make their own native calls.
    exceptionCallbacks = new ExceptionCallbacks();
    // StringCallbacks is created before ModuleRegistration. Both only need to exist before the
    // first entry point below is called, which the static constructor ensures.
    stringCallbacks = new StringCallbacks();
    moduleRegistration = new ModuleRegistration();
  }

  /// <summary>
  /// Holds the exception a native call raised on this thread until the wrapper, right after the
  /// call, takes it and throws it.
  /// </summary>
  public class ErrorState {
    /// <summary>
    /// Each thread has its own slot, so an error from a native call is only seen by the wrapper on
    /// the same thread. Every thread starts with null because a [ThreadStatic] field is
    /// default-initialized per thread; an initializer here would run on one thread only.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException;
    /// <summary>
    /// Counts untaken exceptions across all threads and is changed only under the lock on
    /// typeof(NativeBindings). Example: thread A sets an error and the count becomes 1, yet Pending
    /// on thread B still returns false because B's own slot is null.
    /// </summary>
    private static int numExceptionsPending;

    public static bool Pending {
      get {
        // The shared count only skips the per-thread check when nothing is pending anywhere.
        return numExceptionsPending > 0 && pendingException != null;
      }
    }

    /// <summary>
    /// Recording does not throw the exception. The wrapper must call Retrieve after every native
    /// call, or the next error on this thread fails in the check below.
    /// </summary>
    public static void Set(Exception e) {
      // A second error before the first was taken means a wrapper never checked after a native
      // call; this fails loudly so the earlier error is not lost.
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock (typeof(NativeBindings)) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Taking the exception also clears the slot, so each recorded error is handed out at most
    /// once.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      // Both conditions must hold. With nothing pending this returns null and leaves the count as
      // it is, so calling Retrieve on an empty slot does nothing.
      if (numExceptionsPending > 0 && pendingException != null) {
        e = pendingException;
        pendingException = null;
        lock (typeof(NativeBindings)) {
          // Pairs with the increment in Set, so the count stays equal to the number of threads
          // holding an untaken exception.
          numExceptionsPending--;
        }
      }
      return e;
    }
  }

  /// <summary>
  /// Maps native error reports to managed exceptions. Native code calls one of these handlers,
  /// which only records the exception; the wrapper throws it after the native call returns. Any
  /// exception already pending becomes the inner exception.
  /// </summary>
  protected class ExceptionCallbacks {
    /// <summary>
    /// Both strings arrive already converted by the marshaller, and a null native pointer arrives
    /// as null. Appending to a null message in the argument handlers still yields text, because
    /// string concatenation treats null as empty.
    /// </summary>
    public delegate void ExceptionHandler(string message);
    public delegate void ArgumentExceptionHandler(string message, string paramName);

    // Kept in static fields so the garbage collector never collects a delegate native code holds.
    private static ExceptionHandler applicationDelegate = new ExceptionHandler(message => ErrorState.Set(new ApplicationException(message, ErrorState.Retrieve())));
    private static ExceptionHandler arithmeticDelegate = new ExceptionHandler(message => ErrorState.Set(new ArithmeticException(message, ErrorState.Retrieve())));
    private static ExceptionHandler divideByZeroDelegate = new ExceptionHandler(message => ErrorState.Set(new DivideByZeroException(message, ErrorState.Retrieve())));
    private static ExceptionHandler indexOutOfRangeDelegate = new ExceptionHandler(message => ErrorState.Set(new IndexOutOfRangeException(message, ErrorState.Retrieve())));
    private static ExceptionHandler invalidCastDelegate = new ExceptionHandler(message => ErrorState.Set(new InvalidCastException(message, ErrorState.Retrieve())));
    private static ExceptionHandler invalidOperationDelegate = new ExceptionHandler(message => ErrorState.Set(new InvalidOperationException(message, ErrorState.Retrieve())));
    private static ExceptionHandler ioDelegate = new ExceptionHandler(message => ErrorState.Set(new System.IO.IOException(message, ErrorState.Retrieve())));
    private static ExceptionHandler nullReferenceDelegate = new ExceptionHandler(message => ErrorState.Set(new NullReferenceException(message, ErrorState.Retrieve())));
    private static ExceptionHandler outOfMemoryDelegate = new ExceptionHandler(message => ErrorState.Set(new OutOfMemoryException(message, ErrorState.Retrieve())));
    private static ExceptionHandler overflowDelegate = new ExceptionHandler(message => ErrorState.Set(new OverflowException(message, ErrorState.Retrieve())));
    private static ExceptionHandler systemDelegate = new ExceptionHandler(message => ErrorState.Set(new SystemException(message, ErrorState.Retrieve())));
    /// <summary>
    /// ArgumentException has a constructor taking message, parameter name and inner exception, so
    /// it nests the earlier error the same way as the single-message handlers.
    /// </summary>
    private static ArgumentExceptionHandler argumentDelegate = new ArgumentExceptionHandler((message, paramName) => ErrorState.Set(new ArgumentException(message, paramName, ErrorState.Retrieve())));
    private static ArgumentExceptionHandler argumentNullDelegate = new ArgumentExceptionHandler(SetPendingArgumentNullException);
    private static ArgumentExceptionHandler argumentOutOfRangeDelegate = new ArgumentExceptionHandler(SetPendingArgumentOutOfRangeException);

    [DllImport(LibraryName, EntryPoint="SWIGRegisterExceptionCallbacks_TorvaDorScanner")]
    public static extern void SWIGRegisterExceptionCallbacks_TorvaDorScanner(ExceptionHandler applicationDelegate, ExceptionHandler arithmeticDelegate, ExceptionHandler divideByZeroDelegate, ExceptionHandler indexOutOfRangeDelegate, ExceptionHandler invalidCastDelegate, ExceptionHandler invalidOperationDelegate, ExceptionHandler ioDelegate, ExceptionHandler nullReferenceDelegate, ExceptionHandler outOfMemoryDelegate, ExceptionHandler overflowDelegate, ExceptionHandler systemExceptionDelegate);

    [DllImport(LibraryName, EntryPoint="SWIGRegisterExceptionArgumentCallbacks_TorvaDorScanner")]
    public static extern void SWIGRegisterExceptionArgumentCallbacks_TorvaDorScanner(ArgumentExceptionHandler argumentDelegate, ArgumentExceptionHandler argumentNullDelegate, ArgumentExceptionHandler argumentOutOfRangeDelegate);

    /// <summary>
    /// ArgumentNullException and ArgumentOutOfRangeException take no inner exception together
    /// with a parameter name, so the inner exception's message is appended to the text instead.
    /// </summary>
    private static void SetPendingArgumentNullException(string message, string paramName) {
      // Retrieve has to run before Set. Set throws the fatal ApplicationException while this
      // thread's slot is still filled, so the earlier error must be taken out first before it can
      // be carried along.
      Exception inner = ErrorState.Retrieve();
      if (inner != null) message += " Inner Exception: " + inner.Message;
      // ArgumentNullException takes the parameter name first and the message second, the reverse
      // of this handler's own parameter order.
      ErrorState.Set(new ArgumentNullException(paramName, message));
    }

    private static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      Exception inner = ErrorState.Retrieve();
      if (inner != null) message += " Inner Exception: " + inner.Message;
      // Same argument order as above. The earlier error is reduced to its Message, so its type and
      // stack trace do not survive.
      ErrorState.Set(new ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// All fourteen handlers are registered here once, eleven in the first call and three in the
    /// second. The static fields keep every one of them reachable for as long as the library may
    /// call them.
    /// </summary>
    static ExceptionCallbacks() {
      SWIGRegisterExceptionCallbacks_TorvaDorScanner(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
      SWIGRegisterExceptionArgumentCallbacks_TorvaDorScanner(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Lets native code build managed strings; the marshaller converts the text, so the callback
  /// returns its argument.
  /// </summary>
  protected class StringCallbacks {
    public delegate string StringCallback(string text);

    private static StringCallback stringDelegate = new StringCallback(text => text);

    [DllImport(LibraryName, EntryPoint="SWIGRegisterStringCallback_TorvaDorScanner")]
    public static extern void SWIGRegisterStringCallback_TorvaDorScanner(StringCallback stringDelegate);

    static StringCallbacks() {
      SWIGRegisterStringCallback_TorvaDorScanner(stringDelegate);
    }
  }

  /// <summary>
  /// Gives the native library this module's identifier and registers this module's pending slot
  /// under it with the common exception helper, so errors raised in the common library during a
  /// scanner call reach the scanner wrapper.
  /// </summary>
  private class ModuleRegistration {
    /// <summary>
    /// The token exists only to supply that number. It is never reassigned, so the identifier stays
    /// fixed for the life of the process.
    /// </summary>
    private static object moduleToken = new object();

    [DllImport(LibraryName, EntryPoint="SetModuleTypeIdentifier_TorvaDorScanner")]
    public static extern void SetModuleTypeIdentifier_TorvaDorScanner(int moduleTypeIdentifier);

    static ModuleRegistration() {
      // The hash code is already an int and is passed without conversion.
      SetModuleTypeIdentifier_TorvaDorScanner(moduleToken.GetHashCode());
      // This call and the one above must receive the same number, since it is the key under which
      // ErrorState.Set is registered. An object's default hash code does not change during its
      // lifetime, so computing it twice gives one value.
      Brimeto.Brasatec.DriverProxy.Common.Wrapper.TorvaDorCommonPINVOKE.BrasatecExceptionHelper.AddExceptionSetter(moduleToken.GetHashCode(), ErrorState.Set);
    }
  }

  /// <summary>
  /// Each EntryPoint string has to match the native export character for character. The managed
  /// method name may change, but the string may not.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_Cartesian3DPointAndLuminanceProxy_SWIGUpcast")]
  public static extern IntPtr Cartesian3DPointAndLuminanceProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_Cartesian3DPointLuminanceRgbProxy_SWIGUpcast")]
  public static extern IntPtr Cartesian3DPointLuminanceRgbProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// HandleRef keeps the managed wrapper that owns the pointer reachable until the native call
  /// returns, so the wrapper cannot be collected during the call.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_delete_Cartesian3DPointAndLuminanceProxy")]
  public static extern void delete_Cartesian3DPointAndLuminanceProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_Cartesian3DPointLuminanceRgbProxy")]
  public static extern void delete_Cartesian3DPointLuminanceRgbProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_FrameTypeVectorScanner")]
  public static extern void delete_FrameTypeVectorScanner(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_I3DPointVector")]
  public static extern void delete_I3DPointVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IBrasatecScannerProxy")]
  public static extern void delete_IBrasatecScannerProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IResolutionAngularProxy")]
  public static extern void delete_IResolutionAngularProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IResolutionPreset")]
  public static extern void delete_IResolutionPreset(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IResolutionSpatial")]
  public static extern void delete_IResolutionSpatial(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IResolutionSpeed")]
  public static extern void delete_IResolutionSpeed(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IResolutionTimeBased")]
  public static extern void delete_IResolutionTimeBased(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IScanDataListenerProxy")]
  public static extern void delete_IScanDataListenerProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IScanEstimateProxy")]
  public static extern void delete_IScanEstimateProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IScanResolutionProxy")]
  public static extern void delete_IScanResolutionProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IScanStateListenerProxy")]
  public static extern void delete_IScanStateListenerProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_PointFormatTypeVector")]
  public static extern void delete_PointFormatTypeVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_PresetTypeVector")]
  public static extern void delete_PresetTypeVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ResolutionTypeVector")]
  public static extern void delete_ResolutionTypeVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ScanDataUpdateProxy")]
  public static extern void delete_ScanDataUpdateProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ScanProgressUpdateProxy")]
  public static extern void delete_ScanProgressUpdateProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ScanStateUpdateProxy")]
  public static extern void delete_ScanStateUpdateProxy(HandleRef jarg1);

  /// <summary>
  /// The index is an int while the matching size call returns uint, so a caller looping over a
  /// vector has to convert the count and keep every index within int range (at most 2147483647).
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_FrameTypeVectorScanner_getitem")]
  public static extern int FrameTypeVectorScanner_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// A size of zero means an empty vector, and no getitem call is valid on it.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_FrameTypeVectorScanner_size")]
  public static extern uint FrameTypeVectorScanner_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_I3DPointVector_getitem")]
  public static extern IntPtr I3DPointVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_I3DPointVector_size")]
  public static extern uint I3DPointVector_size(HandleRef jarg1);

  /// <summary>
  /// HandleRef keeps the listener wrapper reachable only until this call returns; nothing here
  /// holds it beyond that.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecScannerProxy_addScanDataListener")]
  public static extern void IBrasatecScannerProxy_addScanDataListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecScannerProxy_addScanProgressListener")]
  public static extern void IBrasatecScannerProxy_addScanProgressListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecScannerProxy_addScanStateListener")]
  public static extern void IBrasatecScannerProxy_addScanStateListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecScannerProxy_createScanParameter")]
  public static extern IntPtr IBrasatecScannerProxy_createScanParameter(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecScannerProxy_getBrasatecScanner")]
  public static extern IntPtr IBrasatecScannerProxy_getBrasatecScanner(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecScannerProxy_getScanningState")]
  public static extern int IBrasatecScannerProxy_getScanningState(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecScannerProxy_removeScanDataListener")]
  public static extern void IBrasatecScannerProxy_removeScanDataListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecScannerProxy_removeScanProgressListener")]
  public static extern void IBrasatecScannerProxy_removeScanProgressListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecScannerProxy_removeScanStateListener")]
  public static extern void IBrasatecScannerProxy_removeScanStateListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecScannerProxy_resumeScan")]
  public static extern void IBrasatecScannerProxy_resumeScan(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecScannerProxy_startScan")]
  public static extern void IBrasatecScannerProxy_startScan(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecScannerProxy_stopScan")]
  public static extern void IBrasatecScannerProxy_stopScan(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecScannerProxy_suspendScan")]
  public static extern void IBrasatecScannerProxy_suspendScan(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecScannerProxy_SWIGUpcast")]
  public static extern IntPtr IBrasatecScannerProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionAngularProxy_getIntervalInRadian")]
  public static extern IntPtr IResolutionAngularProxy_getIntervalInRadian(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionAngularProxy_getResolutionMax")]
  public static extern IntPtr IResolutionAngularProxy_getResolutionMax(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionAngularProxy_getResolutionMin")]
  public static extern IntPtr IResolutionAngularProxy_getResolutionMin(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionAngularProxy_setIntervalInRadian")]
  public static extern void IResolutionAngularProxy_setIntervalInRadian(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionAngularProxy_SWIGUpcast")]
  public static extern IntPtr IResolutionAngularProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionPresetProxy_getPresetType")]
  public static extern int IResolutionPresetProxy_getPresetType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionPresetProxy_listSupportedPresetTypes")]
  public static extern IntPtr IResolutionPresetProxy_listSupportedPresetTypes(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionPresetProxy_setPresetType")]
  public static extern void IResolutionPresetProxy_setPresetType(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionPresetProxy_SWIGUpcast")]
  public static extern IntPtr IResolutionPresetProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionSpatialProxy_getIntervalInMeter")]
  public static extern double IResolutionSpatialProxy_getIntervalInMeter(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionSpatialProxy_getResolutionMax")]
  public static extern double IResolutionSpatialProxy_getResolutionMax(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionSpatialProxy_getResolutionMin")]
  public static extern double IResolutionSpatialProxy_getResolutionMin(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionSpatialProxy_setIntervalInMeter")]
  public static extern void IResolutionSpatialProxy_setIntervalInMeter(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionSpatialProxy_SWIGUpcast")]
  public static extern IntPtr IResolutionSpatialProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionSpeedProxy_getFrequency")]
  public static extern double IResolutionSpeedProxy_getFrequency(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionSpeedProxy_getFrequencyMax")]
  public static extern double IResolutionSpeedProxy_getFrequencyMax(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionSpeedProxy_getFrequencyMin")]
  public static extern double IResolutionSpeedProxy_getFrequencyMin(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionSpeedProxy_getVerticalSpeed")]
  public static extern double IResolutionSpeedProxy_getVerticalSpeed(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionSpeedProxy_getVerticalSpeedMax")]
  public static extern double IResolutionSpeedProxy_getVerticalSpeedMax(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionSpeedProxy_getVerticalSpeedMin")]
  public static extern double IResolutionSpeedProxy_getVerticalSpeedMin(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionSpeedProxy_setFrequency")]
  public static extern void IResolutionSpeedProxy_setFrequency(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionSpeedProxy_setVerticalSpeed")]
  public static extern void IResolutionSpeedProxy_setVerticalSpeed(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionSpeedProxy_SWIGUpcast")]
  public static extern IntPtr IResolutionSpeedProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionTimeBasedProxy_getTimeLimit")]
  public static extern int IResolutionTimeBasedProxy_getTimeLimit(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionTimeBasedProxy_getTimeLimitMax")]
  public static extern int IResolutionTimeBasedProxy_getTimeLimitMax(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionTimeBasedProxy_getTimeLimitMin")]
  public static extern int IResolutionTimeBasedProxy_getTimeLimitMin(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionTimeBasedProxy_setTimeLimit")]
  public static extern void IResolutionTimeBasedProxy_setTimeLimit(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IResolutionTimeBasedProxy_SWIGUpcast")]
  public static extern IntPtr IResolutionTimeBasedProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// The marshaller holds this delegate only for the duration of the call. The caller must keep its
  /// own reference for as long as native code may invoke it; otherwise native code is left calling
  /// into a collected delegate.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IScanDataListenerProxy_director_connect")]
  public static extern void IScanDataListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Scanner.Wrapper.IScanDataListenerProxy.SwigDelegateIScanDataListenerProxy_0 jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanDataListenerProxy_onScanDataUpdate")]
  public static extern void IScanDataListenerProxy_onScanDataUpdate(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanEstimateProxy_getPointsNumberPredicted")]
  public static extern int IScanEstimateProxy_getPointsNumberPredicted(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanEstimateProxy_getPointsNumberRemaining")]
  public static extern int IScanEstimateProxy_getPointsNumberRemaining(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanEstimateProxy_getPointsNumberScanned")]
  public static extern int IScanEstimateProxy_getPointsNumberScanned(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanEstimateProxy_getTimeEstimate")]
  public static extern IntPtr IScanEstimateProxy_getTimeEstimate(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanParameterProxy_createScanFrame")]
  public static extern IntPtr IScanParameterProxy_createScanFrame(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanParameterProxy_createScanResolution")]
  public static extern IntPtr IScanParameterProxy_createScanResolution(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanParameterProxy_estimateScan")]
  public static extern IntPtr IScanParameterProxy_estimateScan(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanParameterProxy_getDefaultFrame")]
  public static extern IntPtr IScanParameterProxy_getDefaultFrame(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanParameterProxy_getDefaultResolution")]
  public static extern IntPtr IScanParameterProxy_getDefaultResolution(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanParameterProxy_getFrame")]
  public static extern IntPtr IScanParameterProxy_getFrame(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanParameterProxy_getPointFormatType")]
  public static extern int IScanParameterProxy_getPointFormatType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanParameterProxy_getResolution")]
  public static extern IntPtr IScanParameterProxy_getResolution(HandleRef jarg1);

  /// <summary>
  /// The marshaller copies the returned text into a managed string and then frees the native buffer
  /// with CoTaskMemFree. The native side therefore has to return memory from that allocator.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IScanParameterProxy_getScanFilePath")]
  public static extern string IScanParameterProxy_getScanFilePath(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanParameterProxy_listAllFrameTypes")]
  public static extern IntPtr IScanParameterProxy_listAllFrameTypes(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanParameterProxy_listAllPointFormatTypes")]
  public static extern IntPtr IScanParameterProxy_listAllPointFormatTypes(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanParameterProxy_listAllScanResolutionTypes")]
  public static extern IntPtr IScanParameterProxy_listAllScanResolutionTypes(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanParameterProxy_release")]
  public static extern void IScanParameterProxy_release(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanParameterProxy_setFrame")]
  public static extern void IScanParameterProxy_setFrame(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanParameterProxy_setPointFormatType")]
  public static extern void IScanParameterProxy_setPointFormatType(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanParameterProxy_setResolution")]
  public static extern void IScanParameterProxy_setResolution(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// No CharSet is set, so the path is passed with the default ANSI conversion.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IScanParameterProxy_setScanFilePath")]
  public static extern void IScanParameterProxy_setScanFilePath(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Same lifetime rule as the data listener: the caller keeps this delegate reachable for as long
  /// as native code may call it.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IScanProgressListenerProxy_director_connect")]
  public static extern void IScanProgressListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Scanner.Wrapper.IScanProgressListenerProxy.SwigDelegateIScanProgressListenerProxy_0 jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanProgressListenerProxy_onScanProgress")]
  public static extern void IScanProgressListenerProxy_onScanProgress(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanProgressListenerProxy_release")]
  public static extern void IScanProgressListenerProxy_release(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanResolutionProxy_clone")]
  public static extern IntPtr IScanResolutionProxy_clone(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanResolutionProxy_getResolutionAngular")]
  public static extern IntPtr IScanResolutionProxy_getResolutionAngular(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanResolutionProxy_getResolutionPreset")]
  public static extern IntPtr IScanResolutionProxy_getResolutionPreset(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanResolutionProxy_getResolutionSpatial")]
  public static extern IntPtr IScanResolutionProxy_getResolutionSpatial(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanResolutionProxy_getResolutionSpeed")]
  public static extern IntPtr IScanResolutionProxy_getResolutionSpeed(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanResolutionProxy_getResolutionTimeBased")]
  public static extern IntPtr IScanResolutionProxy_getResolutionTimeBased(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanResolutionProxy_getResolutionType")]
  public static extern int IScanResolutionProxy_getResolutionType(HandleRef jarg1);

  /// <summary>
  /// Same lifetime rule as the other listeners; this one takes the NativeScanStateCallback type.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IScanStateListenerProxy_director_connect")]
  public static extern void IScanStateListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Scanner.Wrapper.IScanStateListenerProxy.NativeScanStateCallback jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IScanStateListenerProxy_onScanStateChange")]
  public static extern void IScanStateListenerProxy_onScanStateChange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The last argument is a byte, which limits that value to 0–255.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_Cartesian3DPointAndLuminanceProxy")]
  public static extern IntPtr new_Cartesian3DPointAndLuminanceProxy(double jarg1, double jarg2, double jarg3, byte jarg4);

  /// <summary>
  /// The two overloads share one name stem. _SWIG_0 takes four bytes after the coordinates, while
  /// _SWIG_1 takes one byte and a handle.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_Cartesian3DPointLuminanceRgbProxy__SWIG_0")]
  public static extern IntPtr new_Cartesian3DPointLuminanceRgbProxy__SWIG_0(double jarg1, double jarg2, double jarg3, byte jarg4, byte jarg5, byte jarg6, byte jarg7);

  /// <summary>
  /// The handle is kept reachable only for the duration of this call.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_Cartesian3DPointLuminanceRgbProxy__SWIG_1")]
  public static extern IntPtr new_Cartesian3DPointLuminanceRgbProxy__SWIG_1(double jarg1, double jarg2, double jarg3, byte jarg4, HandleRef jarg5);

  [DllImport(LibraryName, EntryPoint="CSharp_new_FrameTypeVectorScanner")]
  public static extern IntPtr new_FrameTypeVectorScanner();

  [DllImport(LibraryName, EntryPoint="CSharp_new_I3DPointVector")]
  public static extern IntPtr new_I3DPointVector();

  [DllImport(LibraryName, EntryPoint="CSharp_new_IScanDataListenerProxy")]
  public static extern IntPtr new_IScanDataListenerProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_IScanProgressListenerProxy")]
  public static extern IntPtr new_IScanProgressListenerProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_IScanStateListenerProxy")]
  public static extern IntPtr new_IScanStateListenerProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_PointFormatTypeVector")]
  public static extern IntPtr new_PointFormatTypeVector();

  [DllImport(LibraryName, EntryPoint="CSharp_new_PresetTypeVector")]
  public static extern IntPtr new_PresetTypeVector();

  [DllImport(LibraryName, EntryPoint="CSharp_new_ResolutionTypeVector")]
  public static extern IntPtr new_ResolutionTypeVector();

  [DllImport(LibraryName, EntryPoint="CSharp_new_ScanDataUpdateProxy")]
  public static extern IntPtr new_ScanDataUpdateProxy(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_new_ScanProgressUpdateProxy")]
  public static extern IntPtr new_ScanProgressUpdateProxy(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_new_ScanStateUpdateProxy")]
  public static extern IntPtr new_ScanStateUpdateProxy(int jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_PointFormatTypeVector_getitem")]
  public static extern int PointFormatTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_PointFormatTypeVector_size")]
  public static extern uint PointFormatTypeVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_PresetTypeVector_getitem")]
  public static extern int PresetTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_PresetTypeVector_size")]
  public static extern uint PresetTypeVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ResolutionTypeVector_getitem")]
  public static extern int ResolutionTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ResolutionTypeVector_size")]
  public static extern uint ResolutionTypeVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ScanDataUpdateProxy_getPointFormatType")]
  public static extern int ScanDataUpdateProxy_getPointFormatType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ScanDataUpdateProxy_getPointSet")]
  public static extern IntPtr ScanDataUpdateProxy_getPointSet(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ScanProgressUpdateProxy_getEstimate")]
  public static extern IntPtr ScanProgressUpdateProxy_getEstimate(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ScanProgressUpdateProxy_getPrecentageDone")]
  public static extern double ScanProgressUpdateProxy_getPrecentageDone(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ScanStateUpdateProxy_getScanState")]
  public static extern int ScanStateUpdateProxy_getScanState(HandleRef jarg1);
}
}
