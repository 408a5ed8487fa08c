using System;
using System.Runtime.InteropServices;

namespace ImagingProperties {

/// <summary>
/// Entry points of the native vision library (Brimeto.Brasatec.CSWrapped.Vision.dll) and the
/// callbacks through which that library reports errors and hands over strings.
/// </summary>
internal partial class NativeMethods {

  /// <summary>
  /// DllImport resolves this name on the first call into any entry point, not when the type loads.
  /// The static constructor makes that first call, so a missing or unloadable library fails on the
  /// first use of NativeMethods. Every import uses this constant, so all entry points bind to the
  /// same module.
  /// </summary>
  private const string LibraryName = "Brimeto.Brasatec.CSWrapped.Vision.dll";

  protected static ExceptionCallbacks exceptionCallbacks;
  protected static StringCallbacks stringCallbacks;
  private static ModuleRegistration moduleRegistration;

  /// <summary>
  /// Creating the nested instances runs their static constructors, so every callback is
  /// registered with the native library before the first entry point of this class is called.
  /// </summary>
  static NativeMethods() {
    // Exception handlers are registered first. If a later registration call reports an error
    // through a callback, a handler is already in place.
    exceptionCallbacks = new ExceptionCallbacks();
    // StringCallbacks has an explicit static constructor, so it runs exactly at this first
    // instance creation rather than at an earlier point chosen by the runtime.
    stringCallbacks = new StringCallbacks();
    // Module registration runs last. It both sets the identifier in native code and hooks
    // ErrorState.Set into the common helper under the same key.
    moduleRegistration = new ModuleRegistration();
  }

  /// <summary>
  /// Holds the exception a native call raised on this thread until the wrapper, right after the
  /// call, takes it and throws it.
  /// </summary>
  public class ErrorState {
    /// <summary>
    /// Each thread has its own slot, so an error raised on one thread is never taken by a wrapper
    /// running on another. The field must keep no initializer, because a static initializer would
    /// run only on the thread that initializes the type.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException;
    /// <summary>
    /// Shared by all threads and changed only under the lock. Set adds one only when this thread's
    /// slot was empty, and Retrieve subtracts one only when it empties a slot, so the count equals
    /// the number of threads holding a pending exception.
    /// </summary>
    private static int numExceptionsPending;

    public static bool Pending {
      get {
        // The shared count only skips the per-thread check when nothing is pending anywhere.
        return numExceptionsPending > 0 && pendingException != null;
      }
    }

    /// <summary>
    /// Called by the native callbacks and, through the setter handed to the common exception helper
    /// in ModuleRegistration, on the common library's error path. When it throws, nothing is
    /// stored: the earlier exception stays pending and the counter is unchanged, and the new
    /// exception is carried only as the inner exception of the fatal error.
    /// </summary>
    public static void Set(Exception e) {
      // A second error before the first was taken means a wrapper never checked after a native
      // call; this fails loudly so the earlier error is not lost.
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      // The slot is filled before the counter rises. By the time Set returns both are set, which
      // is all a wrapper checking on this same thread right after the call needs.
      pendingException = e;
      // Increment and decrement take the same lock, so updates from different threads are never
      // lost.
      lock (typeof(NativeMethods)) {
        numExceptionsPending++;
      }
    }

    public static Exception Retrieve() {
      Exception e = null;
      // The shared count is read first so that every thread skips the thread-static read while
      // nothing is pending anywhere. The counter drops only when an exception is actually taken,
      // which keeps it in step with the filled slots.
      if (numExceptionsPending > 0 && pendingException != null) {
        e = pendingException;
        // The slot is cleared before the decrement, so a later Set on this thread never sees this
        // exception again.
        pendingException = null;
        lock (typeof(NativeMethods)) {
          numExceptionsPending--;
        }
      }
      // Null when this thread has nothing pending, even if other threads do. The callbacks rely on
      // that null to build exceptions that have no inner exception.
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
    /// Every handler passes ErrorState.Retrieve() as the inner exception, and C# evaluates that
    /// argument before Set runs. The slot is therefore empty when Set checks it, so a second error
    /// reported during the same native call is chained rather than tripping the fatal check in Set.
    /// For example, an IO error followed by an application error leaves one pending
    /// ApplicationException whose InnerException is the IOException, while the counter goes 1, 0,
    /// 1.
    /// </summary>
    public delegate void ExceptionHandler(string message);
    /// <summary>
    /// Native code passes the message first and the parameter name second. ArgumentException takes
    /// them in that order, while the null and out-of-range handlers below must swap them.
    /// </summary>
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
    /// This overload keeps the message-then-name order and also accepts an inner exception, so
    /// unlike the two cases below it needs no helper method.
    /// </summary>
    private static ArgumentExceptionHandler argumentDelegate = new ArgumentExceptionHandler((message, paramName) => ErrorState.Set(new ArgumentException(message, paramName, ErrorState.Retrieve())));
    /// <summary>
    /// This points to a named method rather than a lambda, because the null and out-of-range cases
    /// need the extra step that turns the inner exception into text.
    /// </summary>
    private static ArgumentExceptionHandler argumentNullDelegate = new ArgumentExceptionHandler(SetPendingArgumentNullException);
    private static ArgumentExceptionHandler argumentOutOfRangeDelegate = new ArgumentExceptionHandler(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// The delegates are passed by position, so their order must match the parameter order the
    /// native export expects. Swapping two would map one kind of native error to the wrong managed
    /// exception type.
    /// </summary>
    [DllImport(LibraryName, EntryPoint="SWIGRegisterExceptionCallbacks_TorvaDorVision")]
    public static extern void SWIGRegisterExceptionCallbacks_TorvaDorVision(ExceptionHandler applicationDelegate, ExceptionHandler arithmeticDelegate, ExceptionHandler divideByZeroDelegate, ExceptionHandler indexOutOfRangeDelegate, ExceptionHandler invalidCastDelegate, ExceptionHandler invalidOperationDelegate, ExceptionHandler ioDelegate, ExceptionHandler nullReferenceDelegate, ExceptionHandler outOfMemoryDelegate, ExceptionHandler overflowDelegate, ExceptionHandler systemExceptionDelegate);

    /// <summary>
    /// A separate export is used because these handlers take two strings. They cannot share the
    /// single-string registration.
    /// </summary>
    [DllImport(LibraryName, EntryPoint="SWIGRegisterExceptionArgumentCallbacks_TorvaDorVision")]
    public static extern void SWIGRegisterExceptionArgumentCallbacks_TorvaDorVision(ArgumentExceptionHandler argumentDelegate, ArgumentExceptionHandler argumentNullDelegate, ArgumentExceptionHandler argumentOutOfRangeDelegate);

    /// <summary>
    /// ArgumentNullException and ArgumentOutOfRangeException take no inner exception together
    /// with a parameter name, so the inner exception's message is appended to the text instead.
    /// </summary>
    private static void SetPendingArgumentNullException(string message, string paramName) {
      // Retrieve runs before Set here as well, so an earlier error is folded into the text instead
      // of tripping the fatal check in Set.
      Exception inner = ErrorState.Retrieve();
      // With nothing pending the message passes through unchanged. With a message "bad value" and
      // a pending exception whose message is "read failed", the text becomes "bad value Inner
      // Exception: read failed".
      if (inner != null) message += " Inner Exception: " + inner.Message;
      // ArgumentNullException takes the parameter name first and the message second, the reverse
      // of this handler's arguments. Only the inner exception's Message survives; its type and
      // stack trace are dropped.
      ErrorState.Set(new ArgumentNullException(paramName, message));
    }

    private static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      Exception inner = ErrorState.Retrieve();
      if (inner != null) message += " Inner Exception: " + inner.Message;
      // Same argument order and the same loss of the inner exception's type and stack trace as in
      // the null handler above.
      ErrorState.Set(new ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// If the library cannot be loaded, the exception thrown here surfaces as a
    /// TypeInitializationException. The type then stays unusable for the rest of the application
    /// domain.
    /// </summary>
    static ExceptionCallbacks() {
      // Static field initializers run before this body, so every delegate passed here already
      // exists.
      SWIGRegisterExceptionCallbacks_TorvaDorVision(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
      // Argument handlers are registered after the single-string ones. Each export call stands
      // alone, so this order matters only if the first call itself reports an error.
      SWIGRegisterExceptionArgumentCallbacks_TorvaDorVision(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Lets native code build managed strings; the marshaller converts the text, so the callback
  /// returns its argument.
  /// </summary>
  protected class StringCallbacks {
    /// <summary>
    /// Declared with string in and string out so the marshaller turns native text into a managed
    /// string on the way in.
    /// </summary>
    public delegate string StringCallback(string text);

    /// <summary>
    /// Held in a static field so the garbage collector never frees the delegate while native code
    /// keeps its function pointer.
    /// </summary>
    private static StringCallback stringDelegate = new StringCallback(text => text);

    /// <summary>
    /// The marshaller converts the string the callback returns into a new native buffer allocated
    /// with CoTaskMemAlloc. Native code receives its own copy, not a reference into managed memory.
    /// </summary>
    [DllImport(LibraryName, EntryPoint="SWIGRegisterStringCallback_TorvaDorVision")]
    public static extern void SWIGRegisterStringCallback_TorvaDorVision(StringCallback stringDelegate);

    /// <summary>
    /// The field initializer runs before this body, so the delegate exists when it is registered.
    /// </summary>
    static StringCallbacks() {
      SWIGRegisterStringCallback_TorvaDorVision(stringDelegate);
    }
  }

  /// <summary>
  /// Gives the native library this module's identifier and registers this module's pending slot
  /// under it with the common exception helper, so errors raised in the common library during a
  /// vision call reach the vision wrapper.
  /// </summary>
  private class ModuleRegistration {
    /// <summary>
    /// The token is static, so it lives as long as the application domain. Object.GetHashCode
    /// returns one fixed value for an object's lifetime, which is what keeps the two registrations
    /// below paired.
    /// </summary>
    private static object moduleToken = new object();

    /// <summary>
    /// The export takes an int, which is why the token's hash code is passed rather than the
    /// object.
    /// </summary>
    [DllImport(LibraryName, EntryPoint="SetModuleTypeIdentifier_TorvaDorVision")]
    public static extern void SetModuleTypeIdentifier_TorvaDorVision(int moduleTypeIdentifier);

    static ModuleRegistration() {
      // The identifier given to native code and the key given to the common helper must be equal.
      // Both are computed from the same token, once each.
      SetModuleTypeIdentifier_TorvaDorVision(moduleToken.GetHashCode());
      Brimeto.Brasatec.DriverProxy.Common.Wrapper.TorvaDorCommonPINVOKE.BrasatecExceptionHelper.AddExceptionSetter(moduleToken.GetHashCode(), ErrorState.Set);
    }
  }

  /// <summary>
  /// Each EntryPoint string must match the native export exactly, while the C# method name may
  /// differ, as it does for the short exports. A mismatch shows only at the first call, as
  /// EntryPointNotFoundException.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_au")]
  public static extern uint IImageCaptureParameterVector_size(HandleRef jarg1);

  /// <summary>
  /// Sizes come back as uint but indexes go in as int. A size above int.MaxValue cannot be indexed,
  /// and an unchecked cast wraps: 2147483648u becomes -2147483648.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_av")]
  public static extern IntPtr IImageCaptureParameterVector_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a raw IntPtr. Nothing on the managed side references the native object until the
  /// caller wraps this pointer.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_aw")]
  public static extern IntPtr new_IImageCaptureParameterVector();

  /// <summary>
  /// HandleRef keeps its wrapper object reachable until the native call returns. The garbage
  /// collector therefore cannot collect the wrapper, or run any finalizer it has, while native code
  /// still uses the pointer.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_ax")]
  public static extern void delete_IImageCaptureParameterVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_bs")]
  public static extern void ICaptureParameterVector_Clear(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_bt")]
  public static extern void ICaptureParameterVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_bu")]
  public static extern uint ICaptureParameterVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_bv")]
  public static extern uint ICaptureParameterVector_capacity(HandleRef jarg1);

  /// <summary>
  /// Takes a uint, so a negative count must be rejected before the call; an unchecked cast of -1
  /// gives 4294967295.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_bw")]
  public static extern void ICaptureParameterVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_bx")]
  public static extern IntPtr new_ICaptureParameterVector__SWIG_0();

  [DllImport(LibraryName, EntryPoint="CSharp_by")]
  public static extern IntPtr new_ICaptureParameterVector__SWIG_1(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_bz")]
  public static extern IntPtr new_ICaptureParameterVector__SWIG_2(int jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ca")]
  public static extern IntPtr ICaptureParameterVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_CameraInformationVector_getitem")]
  public static extern int CameraInformationVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_CameraInformationVector_size")]
  public static extern uint CameraInformationVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_CaptureParameterTypeVector_getitem")]
  public static extern int CaptureParameterTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_CaptureParameterTypeVector_size")]
  public static extern uint CaptureParameterTypeVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_cb")]
  public static extern IntPtr ICaptureParameterVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_cc")]
  public static extern void ICaptureParameterVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_cd")]
  public static extern void ICaptureParameterVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ce")]
  public static extern IntPtr ICaptureParameterVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_cf")]
  public static extern void ICaptureParameterVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_cg")]
  public static extern void ICaptureParameterVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_ch")]
  public static extern void ICaptureParameterVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ci")]
  public static extern void ICaptureParameterVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_cj")]
  public static extern IntPtr ICaptureParameterVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ck")]
  public static extern void ICaptureParameterVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_cl")]
  public static extern void ICaptureParameterVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_cm")]
  public static extern void ICaptureParameterVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// A bool return is marshalled as a 4-byte Win32 BOOL by default, so the export must return a
  /// 4-byte value. Any nonzero value reads as true.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_cn")]
  public static extern bool ICaptureParameterVector_Contains(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_co")]
  public static extern int ICaptureParameterVector_IndexOf(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_cp")]
  public static extern int ICaptureParameterVector_LastIndexOf(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Same 4-byte BOOL return rule as Contains.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_cq")]
  public static extern bool ICaptureParameterVector_Remove(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_cr")]
  public static extern void delete_ICaptureParameterVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_CameraInformationVector")]
  public static extern void delete_CameraInformationVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_CaptureParameterTypeVector")]
  public static extern void delete_CaptureParameterTypeVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_FocusStateChangedEventProxy")]
  public static extern void delete_FocusStateChangedEventProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_FrameRateVector")]
  public static extern void delete_FrameRateVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_FrameTypeVector")]
  public static extern void delete_FrameTypeVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IBrasatecVisionProxy")]
  public static extern void delete_IBrasatecVisionProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICameraFeatureImageProxy")]
  public static extern void delete_ICameraFeatureImageProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICameraFeaturePanoramaProxy")]
  public static extern void delete_ICameraFeaturePanoramaProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICameraFeatureProxy")]
  public static extern void delete_ICameraFeatureProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICameraFeatureVideoProxy")]
  public static extern void delete_ICameraFeatureVideoProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICameraImagePropertyCameraIdProxy")]
  public static extern void delete_ICameraImagePropertyCameraIdProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICameraImagePropertyOrientationProxy")]
  public static extern void delete_ICameraImagePropertyOrientationProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICameraPropertyProxy")]
  public static extern void delete_ICameraPropertyProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICameraProxy")]
  public static extern void delete_ICameraProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICaptureParameterBrightnessProxy")]
  public static extern void delete_ICaptureParameterBrightnessProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICaptureParameterFrameProxy")]
  public static extern void delete_ICaptureParameterFrameProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICaptureParameterFrameRateMaximumProxy")]
  public static extern void delete_ICaptureParameterFrameRateMaximumProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICaptureParameterImageFormatProxy")]
  public static extern void delete_ICaptureParameterImageFormatProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICaptureParameterImageResolutionProxy")]
  public static extern void delete_ICaptureParameterImageResolutionProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICaptureParameterOpticalZoomProxy")]
  public static extern void delete_ICaptureParameterOpticalZoomProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICaptureParameterPanoramaOverlapProxy")]
  public static extern void delete_ICaptureParameterPanoramaOverlapProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICaptureParameterProxy")]
  public static extern void delete_ICaptureParameterProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICaptureParameterSharpnessProxy")]
  public static extern void delete_ICaptureParameterSharpnessProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICaptureParameterVideoQualityProxy")]
  public static extern void delete_ICaptureParameterVideoQualityProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICaptureParameterVideoResolutionProxy")]
  public static extern void delete_ICaptureParameterVideoResolutionProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICaptureParameterVideoStreamModeProxy")]
  public static extern void delete_ICaptureParameterVideoStreamModeProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICaptureParameterWhiteBalanceProxy")]
  public static extern void delete_ICaptureParameterWhiteBalanceProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICaptureProxy")]
  public static extern void delete_ICaptureProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IExposureAutomaticProxy")]
  public static extern void delete_IExposureAutomaticProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IExposureManualProxy")]
  public static extern void delete_IExposureManualProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IExposureProxy")]
  public static extern void delete_IExposureProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy")]
  public static extern void delete_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy")]
  public static extern void delete_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IFocusStateChangedListenerProxy")]
  public static extern void delete_IFocusStateChangedListenerProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IImageFormatProxy")]
  public static extern void delete_IImageFormatProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IImagePropertyApertureProxy")]
  public static extern void delete_IImagePropertyApertureProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IImagePropertyCameraSpecsProxy")]
  public static extern void delete_IImagePropertyCameraSpecsProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IImagePropertyDigitalZoomStepProxy")]
  public static extern void delete_IImagePropertyDigitalZoomStepProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IImagePropertyExposureCompensationProxy")]
  public static extern void delete_IImagePropertyExposureCompensationProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IImagePropertyExposureProxy")]
  public static extern void delete_IImagePropertyExposureProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy")]
  public static extern void delete_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy")]
  public static extern void delete_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IImagePropertyFlipProxy")]
  public static extern void delete_IImagePropertyFlipProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IImagePropertyIntrinsicDistortionProxy")]
  public static extern void delete_IImagePropertyIntrinsicDistortionProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IImagePropertyIntrinsicImageProxy")]
  public static extern void delete_IImagePropertyIntrinsicImageProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IImagePropertyIntrinsicProxy")]
  public static extern void delete_IImagePropertyIntrinsicProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IImagePropertyJpegSettingsProxy")]
  public static extern void delete_IImagePropertyJpegSettingsProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IImagePropertyOpticalZoomStepProxy")]
  public static extern void delete_IImagePropertyOpticalZoomStepProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IImagePropertyWhiteBalanceProxy")]
  public static extern void delete_IImagePropertyWhiteBalanceProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IImagingProperty")]
  public static extern void delete_IImagingProperty(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IIntrinsicCroppingPropertyProxy")]
  public static extern void delete_IIntrinsicCroppingPropertyProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IIntrinsicDistortionImagePropertyProxy")]
  public static extern void delete_IIntrinsicDistortionImagePropertyProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IIntrinsicImagePropertyProxy")]
  public static extern void delete_IIntrinsicImagePropertyProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ImageFormatTypeVector")]
  public static extern void delete_ImageFormatTypeVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ImagePropertyContainer")]
  public static extern void delete_ImagePropertyContainer(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ImageUpdateEventProxy")]
  public static extern void delete_ImageUpdateEventProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ImagingPropertyTypeVector")]
  public static extern void delete_ImagingPropertyTypeVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IPanoramaEstimateProxy")]
  public static extern void delete_IPanoramaEstimateProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IPanoramaImageListenerProxy")]
  public static extern void delete_IPanoramaImageListenerProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IPanoramaStateListenerProxy")]
  public static extern void delete_IPanoramaStateListenerProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IPanoramaStatusListenerProxy")]
  public static extern void delete_IPanoramaStatusListenerProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IPanoramicCaptureParameterProxy")]
  public static extern void delete_IPanoramicCaptureParameterProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IPanoramicCaptureParameterVector")]
  public static extern void delete_IPanoramicCaptureParameterVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IVideoCaptureParameterProxy")]
  public static extern void delete_IVideoCaptureParameterProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IVideoCaptureParameterVector")]
  public static extern void delete_IVideoCaptureParameterVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IVideoStreamingUpdateListenerProxy")]
  public static extern void delete_IVideoStreamingUpdateListenerProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_PanoramaStateUpdateEvent")]
  public static extern void delete_PanoramaStateUpdateEvent(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_PanoramaStatusUpdateEvent")]
  public static extern void delete_PanoramaStatusUpdateEvent(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_PanoramaUpdateEvent")]
  public static extern void delete_PanoramaUpdateEvent(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ResolutionVector")]
  public static extern void delete_ResolutionVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_VideoStreamingUpdateEventProxy")]
  public static extern void delete_VideoStreamingUpdateEventProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_VideoStreamModeVector")]
  public static extern void delete_VideoStreamModeVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_WhiteBalanceTypeVector")]
  public static extern void delete_WhiteBalanceTypeVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_FrameRateVector_getitem")]
  public static extern int FrameRateVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_FrameRateVector_size")]
  public static extern uint FrameRateVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_FrameTypeVector_getitem")]
  public static extern int FrameTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_FrameTypeVector_size")]
  public static extern uint FrameTypeVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_fs")]
  public static extern void delete_IImageFormatJpegProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ft")]
  public static extern double IImageFormatJpegProxy_getQuality(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_fu")]
  public static extern void IImageFormatJpegProxy_setQuality(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_fv")]
  public static extern void delete_IImageCaptureProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_fw")]
  public static extern int IImageCaptureProxy_getStreamLength(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_fy")]
  public static extern uint IImageCaptureProxy_getWidth(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_fz")]
  public static extern uint IImageCaptureProxy_getHeight(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ga")]
  public static extern int IImageCaptureProxy_getFormat(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_gb")]
  public static extern long IImageCaptureProxy_getTimeStamp(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_gc")]
  public static extern bool IImageCaptureProxy_hasProperty(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_gd")]
  public static extern IntPtr IImageCaptureProxy_getProperty(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ge")]
  public static extern IntPtr getIImageCapture(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_getICaptureParameterBrightness")]
  public static extern IntPtr getICaptureParameterBrightness(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_getICaptureParameterFrame")]
  public static extern IntPtr getICaptureParameterFrame(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_getICaptureParameterFrameRateMaximum")]
  public static extern IntPtr getICaptureParameterFrameRateMaximum(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_getICaptureParameterImageFormat")]
  public static extern IntPtr getICaptureParameterImageFormat(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_getICaptureParameterImageResolution")]
  public static extern IntPtr getICaptureParameterImageResolution(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_getICaptureParameterOpticalZoom")]
  public static extern IntPtr getICaptureParameterOpticalZoom(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_getICaptureParameterPanoramaOverlap")]
  public static extern IntPtr getICaptureParameterPanoramaOverlap(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_getICaptureParameterSharpness")]
  public static extern IntPtr getICaptureParameterSharpness(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_getICaptureParameterVideoDigitalZoom")]
  public static extern IntPtr getICaptureParameterVideoDigitalZoom(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_getICaptureParameterVideoQuality")]
  public static extern IntPtr getICaptureParameterVideoQuality(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_getICaptureParameterVideoResolution")]
  public static extern IntPtr getICaptureParameterVideoResolution(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_getICaptureParameterVideoStreamMode")]
  public static extern IntPtr getICaptureParameterVideoStreamMode(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_getICaptureParameterWhiteBalance")]
  public static extern IntPtr getICaptureParameterWhiteBalance(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecVisionProxy_CreateFrameDecoder")]
  public static extern IntPtr IBrasatecVisionProxy_CreateFrameDecoder(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecVisionProxy_getBrasatecVision")]
  public static extern IntPtr IBrasatecVisionProxy_getBrasatecVision(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecVisionProxy_getCamera")]
  public static extern IntPtr IBrasatecVisionProxy_getCamera(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecVisionProxy_hasCamera")]
  public static extern bool IBrasatecVisionProxy_hasCamera(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecVisionProxy_listAvailableCameras")]
  public static extern IntPtr IBrasatecVisionProxy_listAvailableCameras(HandleRef jarg1);

  /// <summary>
  /// Takes and returns a raw IntPtr rather than a HandleRef, so nothing keeps a managed owner alive
  /// during the call. Callers must already hold the owner of the pointer they pass, and must use
  /// the returned pointer wherever the base type is expected.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecVisionProxy_SWIGUpcast")]
  public static extern IntPtr IBrasatecVisionProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeatureImageProxy_captureImage__SWIG_0")]
  public static extern IntPtr ICameraFeatureImageProxy_captureImage__SWIG_0(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeatureImageProxy_captureImage__SWIG_1")]
  public static extern IntPtr ICameraFeatureImageProxy_captureImage__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeatureImageProxy_SWIGUpcast")]
  public static extern IntPtr ICameraFeatureImageProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeaturePanoramaProxy_addPanoramaImageListener")]
  public static extern void ICameraFeaturePanoramaProxy_addPanoramaImageListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeaturePanoramaProxy_addPanoramaStateListener")]
  public static extern void ICameraFeaturePanoramaProxy_addPanoramaStateListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeaturePanoramaProxy_addPanoramaStatusListener")]
  public static extern void ICameraFeaturePanoramaProxy_addPanoramaStatusListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeaturePanoramaProxy_estimatePanorama")]
  public static extern IntPtr ICameraFeaturePanoramaProxy_estimatePanorama(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeaturePanoramaProxy_getPanoramaState")]
  public static extern int ICameraFeaturePanoramaProxy_getPanoramaState(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeaturePanoramaProxy_removePanoramaImageListener")]
  public static extern void ICameraFeaturePanoramaProxy_removePanoramaImageListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeaturePanoramaProxy_removePanoramaStateListener")]
  public static extern void ICameraFeaturePanoramaProxy_removePanoramaStateListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeaturePanoramaProxy_removePanoramaStatusListener")]
  public static extern void ICameraFeaturePanoramaProxy_removePanoramaStatusListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeaturePanoramaProxy_startPanorama")]
  public static extern void ICameraFeaturePanoramaProxy_startPanorama(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeaturePanoramaProxy_stopPanorama")]
  public static extern void ICameraFeaturePanoramaProxy_stopPanorama(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeaturePanoramaProxy_SWIGUpcast")]
  public static extern IntPtr ICameraFeaturePanoramaProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeatureProxy_createCaptureParameter")]
  public static extern IntPtr ICameraFeatureProxy_createCaptureParameter(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeatureProxy_getCameraFeatureImage")]
  public static extern IntPtr ICameraFeatureProxy_getCameraFeatureImage(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeatureProxy_getCameraFeaturePanorama")]
  public static extern IntPtr ICameraFeatureProxy_getCameraFeaturePanorama(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeatureProxy_getCameraFeatureVideo")]
  public static extern IntPtr ICameraFeatureProxy_getCameraFeatureVideo(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeatureProxy_isSupported")]
  public static extern bool ICameraFeatureProxy_isSupported(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeatureProxy_listSupportedCaptureParameterTypes")]
  public static extern IntPtr ICameraFeatureProxy_listSupportedCaptureParameterTypes(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeatureVideoProxy_addStreamingStateChangedListener")]
  public static extern void ICameraFeatureVideoProxy_addStreamingStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeatureVideoProxy_addVideoStreamingUpdateListener")]
  public static extern void ICameraFeatureVideoProxy_addVideoStreamingUpdateListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeatureVideoProxy_changeVideo")]
  public static extern void ICameraFeatureVideoProxy_changeVideo(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeatureVideoProxy_getVideoStreamingState")]
  public static extern int ICameraFeatureVideoProxy_getVideoStreamingState(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeatureVideoProxy_removeStreamingStateChangedListener")]
  public static extern void ICameraFeatureVideoProxy_removeStreamingStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeatureVideoProxy_removeVideoStreamingUpdateListener")]
  public static extern void ICameraFeatureVideoProxy_removeVideoStreamingUpdateListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeatureVideoProxy_setCommunicator")]
  public static extern void ICameraFeatureVideoProxy_setCommunicator(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeatureVideoProxy_startVideo")]
  public static extern void ICameraFeatureVideoProxy_startVideo(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeatureVideoProxy_stopVideo")]
  public static extern void ICameraFeatureVideoProxy_stopVideo(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraFeatureVideoProxy_SWIGUpcast")]
  public static extern IntPtr ICameraFeatureVideoProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraImagePropertyCameraIdProxy_getID")]
  public static extern int ICameraImagePropertyCameraIdProxy_getID(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraImagePropertyCameraIdProxy_SWIGUpcast")]
  public static extern IntPtr ICameraImagePropertyCameraIdProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// For a string return, the marshaller copies the native text and then frees the native buffer
  /// with CoTaskMemFree. The export must therefore hand over memory allocated in that way.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_ICameraImagePropertyOrientationProxy_getOrientation")]
  public static extern string ICameraImagePropertyOrientationProxy_getOrientation(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraImagePropertyOrientationProxy_SWIGUpcast")]
  public static extern IntPtr ICameraImagePropertyOrientationProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraPropertyProxy_getPixelSize")]
  public static extern double ICameraPropertyProxy_getPixelSize(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraProxy_getCameraInfo")]
  public static extern int ICameraProxy_getCameraInfo(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraProxy_getFeature")]
  public static extern IntPtr ICameraProxy_getFeature(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraProxy_getProperty")]
  public static extern IntPtr ICameraProxy_getProperty(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraProxy_hasFeature")]
  public static extern bool ICameraProxy_hasFeature(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICameraProxy_hasProperty")]
  public static extern bool ICameraProxy_hasProperty(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterBrightnessProxy_getBrightness")]
  public static extern int ICaptureParameterBrightnessProxy_getBrightness(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterBrightnessProxy_getMaxBrightness")]
  public static extern int ICaptureParameterBrightnessProxy_getMaxBrightness(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterBrightnessProxy_getMinBrightness")]
  public static extern int ICaptureParameterBrightnessProxy_getMinBrightness(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterBrightnessProxy_setBrightness")]
  public static extern void ICaptureParameterBrightnessProxy_setBrightness(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterFrameProxy_createFrame")]
  public static extern IntPtr ICaptureParameterFrameProxy_createFrame(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterFrameProxy_getDefaultFrame")]
  public static extern IntPtr ICaptureParameterFrameProxy_getDefaultFrame(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterFrameProxy_getFrame")]
  public static extern IntPtr ICaptureParameterFrameProxy_getFrame(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterFrameProxy_listAllFrameTypes")]
  public static extern IntPtr ICaptureParameterFrameProxy_listAllFrameTypes(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterFrameProxy_setFrame")]
  public static extern void ICaptureParameterFrameProxy_setFrame(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterFrameProxy_SWIGUpcast")]
  public static extern IntPtr ICaptureParameterFrameProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterFrameRateMaximumProxy_getFrameRateMaximum")]
  public static extern int ICaptureParameterFrameRateMaximumProxy_getFrameRateMaximum(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterFrameRateMaximumProxy_isSupported")]
  public static extern bool ICaptureParameterFrameRateMaximumProxy_isSupported(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterFrameRateMaximumProxy_listSupportedFrameRates")]
  public static extern IntPtr ICaptureParameterFrameRateMaximumProxy_listSupportedFrameRates(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterFrameRateMaximumProxy_setFrameRateMaximum")]
  public static extern void ICaptureParameterFrameRateMaximumProxy_setFrameRateMaximum(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterFrameRateMaximumProxy_SWIGUpcast")]
  public static extern IntPtr ICaptureParameterFrameRateMaximumProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterImageFormatProxy_createImageFormat")]
  public static extern IntPtr ICaptureParameterImageFormatProxy_createImageFormat(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterImageFormatProxy_getDefaultImageFormat")]
  public static extern IntPtr ICaptureParameterImageFormatProxy_getDefaultImageFormat(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterImageFormatProxy_getImageFormat")]
  public static extern IntPtr ICaptureParameterImageFormatProxy_getImageFormat(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterImageFormatProxy_isSupported")]
  public static extern bool ICaptureParameterImageFormatProxy_isSupported(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterImageFormatProxy_listSupportedImageFormatTypes")]
  public static extern IntPtr ICaptureParameterImageFormatProxy_listSupportedImageFormatTypes(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterImageFormatProxy_setImageFormat")]
  public static extern void ICaptureParameterImageFormatProxy_setImageFormat(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterImageFormatProxy_SWIGUpcast")]
  public static extern IntPtr ICaptureParameterImageFormatProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterImageResolutionProxy_getResolution")]
  public static extern int ICaptureParameterImageResolutionProxy_getResolution(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterImageResolutionProxy_isSupported")]
  public static extern bool ICaptureParameterImageResolutionProxy_isSupported(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterImageResolutionProxy_listSupportedResolutions")]
  public static extern IntPtr ICaptureParameterImageResolutionProxy_listSupportedResolutions(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterImageResolutionProxy_setResolution")]
  public static extern void ICaptureParameterImageResolutionProxy_setResolution(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterImageResolutionProxy_SWIGUpcast")]
  public static extern IntPtr ICaptureParameterImageResolutionProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterOpticalZoomProxy_getMagnification")]
  public static extern double ICaptureParameterOpticalZoomProxy_getMagnification(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterOpticalZoomProxy_getNumberOfSteps")]
  public static extern int ICaptureParameterOpticalZoomProxy_getNumberOfSteps(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterOpticalZoomProxy_getZoomStep")]
  public static extern int ICaptureParameterOpticalZoomProxy_getZoomStep(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterOpticalZoomProxy_setZoomStep")]
  public static extern void ICaptureParameterOpticalZoomProxy_setZoomStep(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterPanoramaOverlapProxy_getOverlap")]
  public static extern int ICaptureParameterPanoramaOverlapProxy_getOverlap(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterPanoramaOverlapProxy_setOverlap")]
  public static extern void ICaptureParameterPanoramaOverlapProxy_setOverlap(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterPanoramaOverlapProxy_SWIGUpcast")]
  public static extern IntPtr ICaptureParameterPanoramaOverlapProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Enumerations cross the boundary as plain int and the caller casts them. A cast from int to an
  /// enum never fails, so an unknown value arrives as an unnamed enum value rather than as an
  /// error.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterProxy_getType")]
  public static extern int ICaptureParameterProxy_getType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterSharpnessProxy_getMaxSharpnessValue")]
  public static extern int ICaptureParameterSharpnessProxy_getMaxSharpnessValue(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterSharpnessProxy_getSharpnessModifier")]
  public static extern int ICaptureParameterSharpnessProxy_getSharpnessModifier(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterSharpnessProxy_setSharpnessModifier")]
  public static extern void ICaptureParameterSharpnessProxy_setSharpnessModifier(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterVideoQualityProxy_getVideoQuality")]
  public static extern double ICaptureParameterVideoQualityProxy_getVideoQuality(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterVideoQualityProxy_setVideoQuality")]
  public static extern void ICaptureParameterVideoQualityProxy_setVideoQuality(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterVideoResolutionProxy_getResolution")]
  public static extern int ICaptureParameterVideoResolutionProxy_getResolution(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterVideoResolutionProxy_isSupported")]
  public static extern bool ICaptureParameterVideoResolutionProxy_isSupported(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterVideoResolutionProxy_listSupportedResolutions")]
  public static extern IntPtr ICaptureParameterVideoResolutionProxy_listSupportedResolutions(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterVideoResolutionProxy_setResolution")]
  public static extern void ICaptureParameterVideoResolutionProxy_setResolution(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterVideoStreamModeProxy_getVideoStreamMode")]
  public static extern int ICaptureParameterVideoStreamModeProxy_getVideoStreamMode(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterVideoStreamModeProxy_isSupported")]
  public static extern bool ICaptureParameterVideoStreamModeProxy_isSupported(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterVideoStreamModeProxy_listSupportedVideoStreamModes")]
  public static extern IntPtr ICaptureParameterVideoStreamModeProxy_listSupportedVideoStreamModes(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterVideoStreamModeProxy_setVideoStreamMode")]
  public static extern void ICaptureParameterVideoStreamModeProxy_setVideoStreamMode(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterWhiteBalanceProxy_getWhiteBalanceType")]
  public static extern int ICaptureParameterWhiteBalanceProxy_getWhiteBalanceType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterWhiteBalanceProxy_isSupported")]
  public static extern bool ICaptureParameterWhiteBalanceProxy_isSupported(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterWhiteBalanceProxy_listSupportedWhiteBalanceTypes")]
  public static extern IntPtr ICaptureParameterWhiteBalanceProxy_listSupportedWhiteBalanceTypes(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureParameterWhiteBalanceProxy_setWhiteBalanceType")]
  public static extern void ICaptureParameterWhiteBalanceProxy_setWhiteBalanceType(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureProxy_clone")]
  public static extern IntPtr ICaptureProxy_clone(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICaptureProxy_getCaptureType")]
  public static extern int ICaptureProxy_getCaptureType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IExposureAutomaticProxy_SWIGSmartPtrUpcast")]
  public static extern IntPtr IExposureAutomaticProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IExposureManualProxy_getMaxExposureMilliseconds")]
  public static extern double IExposureManualProxy_getMaxExposureMilliseconds(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IExposureManualProxy_getMilliseconds")]
  public static extern double IExposureManualProxy_getMilliseconds(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IExposureManualProxy_getMinExposureMilliseconds")]
  public static extern double IExposureManualProxy_getMinExposureMilliseconds(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IExposureManualProxy_setMilliseconds")]
  public static extern void IExposureManualProxy_setMilliseconds(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IExposureManualProxy_SWIGSmartPtrUpcast")]
  public static extern IntPtr IExposureManualProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IExposureProxy_getExposureType")]
  public static extern int IExposureProxy_getExposureType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionX")]
  public static extern double IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionX(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionY")]
  public static extern double IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionY(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionZ")]
  public static extern double IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionZ(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationX")]
  public static extern double IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationX(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationY")]
  public static extern double IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationY(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationZ")]
  public static extern double IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationZ(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionX")]
  public static extern double IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionX(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionY")]
  public static extern double IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionY(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionZ")]
  public static extern double IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionZ(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationX")]
  public static extern double IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationX(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationY")]
  public static extern double IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationY(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationZ")]
  public static extern double IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationZ(HandleRef jarg1);

  /// <summary>
  /// If native code keeps the passed delegate after this call, the caller must keep it referenced,
  /// as the callback classes do with static fields. A collected delegate leaves native code with a
  /// function pointer to nothing.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IFocusStateChangedListenerProxy_director_connect")]
  public static extern void IFocusStateChangedListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Vision.Wrapper.IFocusStateChangedListenerProxy.SwigDelegateIFocusStateChangedListenerProxy_0 jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IFocusStateChangedListenerProxy_focusStateChanged")]
  public static extern void IFocusStateChangedListenerProxy_focusStateChanged(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Each byte[] is pinned and passed as a bare pointer for the duration of this call only. Native
  /// writes land directly in the managed array, and the pointer must not be kept after the call
  /// returns. The int after each array is the only length native code sees, so it must not exceed
  /// that array's Length.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IFrameDecoderProxy_DecodeFrame")]
  public static extern int IFrameDecoderProxy_DecodeFrame(HandleRef jarg1, byte[] jarg2, int jarg3, byte[] jarg4, int jarg5);

  [DllImport(LibraryName, EntryPoint="CSharp_IIF_clone")]
  public static extern IntPtr IIF_clone(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIF_getFormatType")]
  public static extern int IIF_getFormatType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIF_getIImageFormatJpeg")]
  public static extern IntPtr IIF_getIImageFormatJpeg(HandleRef jarg1);

  /// <summary>
  /// Same pinning and length rule as DecodeFrame: the int must not exceed the array's Length, and
  /// the array is pinned only while the call runs.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IImageCaptureProxy_getStream")]
  public static extern int IImageCaptureProxy_getStream(HandleRef jarg1, byte[] jarg2, int jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyExposureProxy_getExposure")]
  public static extern IntPtr IImagePropertyExposureProxy_getExposure(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyExposureProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyExposureProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getContractProperty")]
  public static extern IntPtr IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getContractProperty(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getImagingPropertyType")]
  public static extern int IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getImagingPropertyType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getContractProperty")]
  public static extern IntPtr IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getContractProperty(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getImagingPropertyType")]
  public static extern int IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getImagingPropertyType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyFlipProxy_getFlipType")]
  public static extern int IImagePropertyFlipProxy_getFlipType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyFlipProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyFlipProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyIntrinsicDistortionProxy_getContractProperty")]
  public static extern IntPtr IImagePropertyIntrinsicDistortionProxy_getContractProperty(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyIntrinsicDistortionProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyIntrinsicDistortionProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyIntrinsicImageProxy_getContractProperty")]
  public static extern IntPtr IImagePropertyIntrinsicImageProxy_getContractProperty(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyIntrinsicImageProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyIntrinsicImageProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyIntrinsicProxy_getContractProperty")]
  public static extern IntPtr IImagePropertyIntrinsicProxy_getContractProperty(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyIntrinsicProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyIntrinsicProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyJpegSettingsProxy_getQuality")]
  public static extern double IImagePropertyJpegSettingsProxy_getQuality(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyJpegSettingsProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyJpegSettingsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyOpticalZoomStepProxy_getZoomStep")]
  public static extern int IImagePropertyOpticalZoomStepProxy_getZoomStep(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyOpticalZoomStepProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyOpticalZoomStepProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyWhiteBalanceProxy_getWhiteBalanceType")]
  public static extern int IImagePropertyWhiteBalanceProxy_getWhiteBalanceType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagePropertyWhiteBalanceProxy_SWIGUpcast")]
  public static extern IntPtr IImagePropertyWhiteBalanceProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagingPropertyType_clone")]
  public static extern IntPtr IImagingPropertyType_clone(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagingPropertyType_getCameraImagePropertyCameraId")]
  public static extern IntPtr IImagingPropertyType_getCameraImagePropertyCameraId(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagingPropertyType_getCameraImagePropertyOrientation")]
  public static extern IntPtr IImagingPropertyType_getCameraImagePropertyOrientation(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagingPropertyType_getImagePropertyCameraSpecs")]
  public static extern IntPtr IImagingPropertyType_getImagePropertyCameraSpecs(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagingPropertyType_getImagePropertyDigitalZoomStep")]
  public static extern IntPtr IImagingPropertyType_getImagePropertyDigitalZoomStep(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagingPropertyType_getImagePropertyExtrinsicCameraRelativeToTelescope")]
  public static extern IntPtr IImagingPropertyType_getImagePropertyExtrinsicCameraRelativeToTelescope(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagingPropertyType_getImagePropertyExtrinsicTelescopeRelativeToInstrument")]
  public static extern IntPtr IImagingPropertyType_getImagePropertyExtrinsicTelescopeRelativeToInstrument(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagingPropertyType_getImagePropertyFlip")]
  public static extern IntPtr IImagingPropertyType_getImagePropertyFlip(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagingPropertyType_getImagePropertyIntrinsic")]
  public static extern IntPtr IImagingPropertyType_getImagePropertyIntrinsic(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagingPropertyType_getImagePropertyIntrinsicDistortion")]
  public static extern IntPtr IImagingPropertyType_getImagePropertyIntrinsicDistortion(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagingPropertyType_getImagePropertyIntrinsicImage")]
  public static extern IntPtr IImagingPropertyType_getImagePropertyIntrinsicImage(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagingPropertyType_getImagePropertyOpticalZoomStep")]
  public static extern IntPtr IImagingPropertyType_getImagePropertyOpticalZoomStep(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagingPropertyType_getImagePropertyWhiteBalance")]
  public static extern IntPtr IImagingPropertyType_getImagePropertyWhiteBalance(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IImagingPropertyType_getImagingPropertyType")]
  public static extern int IImagingPropertyType_getImagingPropertyType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getImageHeight")]
  public static extern int IIntrinsicCroppingPropertyProxy_getImageHeight(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getImageWidth")]
  public static extern int IIntrinsicCroppingPropertyProxy_getImageWidth(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getSourceColumnInPixel")]
  public static extern int IIntrinsicCroppingPropertyProxy_getSourceColumnInPixel(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getSourceHeightInPixel")]
  public static extern int IIntrinsicCroppingPropertyProxy_getSourceHeightInPixel(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getSourceRowInPixel")]
  public static extern int IIntrinsicCroppingPropertyProxy_getSourceRowInPixel(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getSourceWidthInPixel")]
  public static extern int IIntrinsicCroppingPropertyProxy_getSourceWidthInPixel(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getAngularMagnification")]
  public static extern double IIntrinsicDistortionImagePropertyProxy_getAngularMagnification(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getAsymmetricCol")]
  public static extern double IIntrinsicDistortionImagePropertyProxy_getAsymmetricCol(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getAsymmetricRow")]
  public static extern double IIntrinsicDistortionImagePropertyProxy_getAsymmetricRow(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getLens")]
  public static extern int IIntrinsicDistortionImagePropertyProxy_getLens(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric2")]
  public static extern double IIntrinsicDistortionImagePropertyProxy_getSymmetric2(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric4")]
  public static extern double IIntrinsicDistortionImagePropertyProxy_getSymmetric4(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric6")]
  public static extern double IIntrinsicDistortionImagePropertyProxy_getSymmetric6(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric8")]
  public static extern double IIntrinsicDistortionImagePropertyProxy_getSymmetric8(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIntrinsicImagePropertyProxy_getHeightInPixel")]
  public static extern int IIntrinsicImagePropertyProxy_getHeightInPixel(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIntrinsicImagePropertyProxy_getPrincipalDistanceInPixel")]
  public static extern double IIntrinsicImagePropertyProxy_getPrincipalDistanceInPixel(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIntrinsicImagePropertyProxy_getPrincipalPointColumnInPixel")]
  public static extern double IIntrinsicImagePropertyProxy_getPrincipalPointColumnInPixel(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIntrinsicImagePropertyProxy_getPrincipalPointRowInPixel")]
  public static extern double IIntrinsicImagePropertyProxy_getPrincipalPointRowInPixel(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIntrinsicImagePropertyProxy_getWidthInPixel")]
  public static extern int IIntrinsicImagePropertyProxy_getWidthInPixel(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIPA_getFocalNumber")]
  public static extern double IIPA_getFocalNumber(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIPA_SWIGUpcast")]
  public static extern IntPtr IIPA_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIPC_SWIGUpcast")]
  public static extern IntPtr IIPC_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIpCamSpecs_getContractProperty")]
  public static extern IntPtr IIpCamSpecs_getContractProperty(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIpCamSpecs_SWIGUpcast")]
  public static extern IntPtr IIpCamSpecs_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIPDZS_getZoomStep")]
  public static extern int IIPDZS_getZoomStep(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIPDZS_SWIGUpcast")]
  public static extern IntPtr IIPDZS_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIPEC_getExposureValue")]
  public static extern double IIPEC_getExposureValue(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IIPEC_SWIGUpcast")]
  public static extern IntPtr IIPEC_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ImageFormatTypeVector_getitem")]
  public static extern int ImageFormatTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ImageFormatTypeVector_size")]
  public static extern uint ImageFormatTypeVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ImagePropertyContainer_addProperty")]
  public static extern void ImagePropertyContainer_addProperty(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ImagePropertyContainer_getProperty")]
  public static extern IntPtr ImagePropertyContainer_getProperty(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ImagePropertyContainer_hasProperty")]
  public static extern bool ImagePropertyContainer_hasProperty(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ImagePropertyContainer_listSupportedPropertyTypes")]
  public static extern IntPtr ImagePropertyContainer_listSupportedPropertyTypes(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ImageUpdateEventProxy_getImage")]
  public static extern IntPtr ImageUpdateEventProxy_getImage(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ImagingPropertyTypeVector_getitem")]
  public static extern int ImagingPropertyTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ImagingPropertyTypeVector_size")]
  public static extern uint ImagingPropertyTypeVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IPanoramaEstimateProxy_getImagesCompleted")]
  public static extern int IPanoramaEstimateProxy_getImagesCompleted(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IPanoramaEstimateProxy_getImagesTotal")]
  public static extern int IPanoramaEstimateProxy_getImagesTotal(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IPanoramaEstimateProxy_getTimeEstimate")]
  public static extern IntPtr IPanoramaEstimateProxy_getTimeEstimate(HandleRef jarg1);

  /// <summary>
  /// Same lifetime rule as for the focus listener's delegate: it must stay referenced for as long
  /// as native code may call it.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IPanoramaImageListenerProxy_director_connect")]
  public static extern void IPanoramaImageListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Vision.Wrapper.IPanoramaImageListenerProxy.SwigDelegateIPanoramaImageListenerProxy_0 jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IPanoramaImageListenerProxy_onPanoramaUpdate")]
  public static extern void IPanoramaImageListenerProxy_onPanoramaUpdate(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Same delegate lifetime rule as the other listener connections.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IPanoramaStateListenerProxy_director_connect")]
  public static extern void IPanoramaStateListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Vision.Wrapper.IPanoramaStateListenerProxy.SwigDelegateIPanoramaStateListenerProxy_0 jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IPanoramaStateListenerProxy_onPanoramaStateChange")]
  public static extern void IPanoramaStateListenerProxy_onPanoramaStateChange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Same delegate lifetime rule as the other listener connections.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IPanoramaStatusListenerProxy_director_connect")]
  public static extern void IPanoramaStatusListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Vision.Wrapper.IPanoramaStatusListenerProxy.PanoramaStatusChangeDelegate jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IPanoramaStatusListenerProxy_onPanoramaStatusChange")]
  public static extern void IPanoramaStatusListenerProxy_onPanoramaStatusChange(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IPanoramicCaptureParameterProxyUpcast")]
  public static extern IntPtr IPanoramicCaptureParameterProxyUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IPanoramicCaptureParameterVector_getitem")]
  public static extern IntPtr IPanoramicCaptureParameterVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IPanoramicCaptureParameterVector_size")]
  public static extern uint IPanoramicCaptureParameterVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IVideoCaptureParameterProxy_SWIGUpcast")]
  public static extern IntPtr IVideoCaptureParameterProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IVideoCaptureParameterVector_getitem")]
  public static extern IntPtr IVideoCaptureParameterVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IVideoCaptureParameterVector_size")]
  public static extern uint IVideoCaptureParameterVector_size(HandleRef jarg1);

  /// <summary>
  /// Same delegate lifetime rule as the other listener connections.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IVideoStreamingUpdateListenerProxy_director_connect")]
  public static extern void IVideoStreamingUpdateListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Vision.Wrapper.IVideoStreamingUpdateListenerProxy.VideoStreamingUpdateHandler jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IVideoStreamingUpdateListenerProxy_videoStreamigUpdateSwigExplicitIVideoStreamingUpdateListenerProxy")]
  public static extern void IVideoStreamingUpdateListenerProxy_videoStreamigUpdateSwigExplicitIVideoStreamingUpdateListenerProxy(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_jm")]
  public static extern void delete_ICaptureParameterVideoDigitalZoomProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_jn")]
  public static extern int ICaptureParameterVideoDigitalZoomProxy_getNumberOfSteps(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_jo")]
  public static extern int ICaptureParameterVideoDigitalZoomProxy_getZoomStep(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_jp")]
  public static extern void ICaptureParameterVideoDigitalZoomProxy_setZoomStep(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_jq")]
  public static extern double ICaptureParameterVideoDigitalZoomProxy_getMagnification(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_lx")]
  public static extern void delete_IFrameDecoderProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ly")]
  public static extern int IFrameDecoderProxy_Type(HandleRef jarg1);

  /// <summary>
  /// Both arguments are plain ints passed by value. The marshaller performs no range check, so
  /// limits hold only if the native side checks them.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_lz")]
  public static extern void IFrameDecoderProxy_InitDecoder(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_ma")]
  public static extern void IFrameDecoderProxy_CloseDecoder(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_mj")]
  public static extern IntPtr IImageCaptureParameterProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_nd")]
  public static extern IntPtr IImageFormatJpegProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_new_IFocusStateChangedListenerProxy")]
  public static extern IntPtr new_IFocusStateChangedListenerProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_ImageFormatTypeVector")]
  public static extern IntPtr new_ImageFormatTypeVector();

  [DllImport(LibraryName, EntryPoint="CSharp_new_ImagePropertyContainer")]
  public static extern IntPtr new_ImagePropertyContainer();

  [DllImport(LibraryName, EntryPoint="CSharp_new_ImageUpdateEventProxy")]
  public static extern IntPtr new_ImageUpdateEventProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_new_ImagingPropertyTypeVector")]
  public static extern IntPtr new_ImagingPropertyTypeVector();

  [DllImport(LibraryName, EntryPoint="CSharp_new_IPanoramaImageListenerProxy")]
  public static extern IntPtr new_IPanoramaImageListenerProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_IPanoramaStateListenerProxy")]
  public static extern IntPtr new_IPanoramaStateListenerProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_IPanoramaStatusListenerProxy")]
  public static extern IntPtr new_IPanoramaStatusListenerProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_IPanoramicCaptureParameterVector")]
  public static extern IntPtr new_IPanoramicCaptureParameterVector();

  [DllImport(LibraryName, EntryPoint="CSharp_new_IVideoCaptureParameterVector")]
  public static extern IntPtr new_IVideoCaptureParameterVector();

  [DllImport(LibraryName, EntryPoint="CSharp_new_IVideoStreamingUpdateListenerProxy")]
  public static extern IntPtr new_IVideoStreamingUpdateListenerProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_PanoramaStateUpdateEvent")]
  public static extern IntPtr new_PanoramaStateUpdateEvent(int jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_new_PanoramaStatusUpdateEvent")]
  public static extern IntPtr new_PanoramaStatusUpdateEvent(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_new_PanoramaUpdateEvent")]
  public static extern IntPtr new_PanoramaUpdateEvent(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_new_VideoStreamingUpdateEventProxy__SWIG_1")]
  public static extern IntPtr new_VideoStreamingUpdateEventProxy__SWIG_1(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_new_VideoStreamModeVector")]
  public static extern IntPtr new_VideoStreamModeVector();

  [DllImport(LibraryName, EntryPoint="CSharp_new_WhiteBalanceTypeVector")]
  public static extern IntPtr new_WhiteBalanceTypeVector();

  [DllImport(LibraryName, EntryPoint="CSharp_nf")]
  public static extern IntPtr IImageCaptureProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_nn")]
  public static extern IntPtr ICaptureParameterVideoDigitalZoomProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_PanoramaStateUpdateEvent_getState")]
  public static extern int PanoramaStateUpdateEvent_getState(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_PanoramaStatusUpdateEvent_getEstimate")]
  public static extern IntPtr PanoramaStatusUpdateEvent_getEstimate(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_PanoramaUpdateEvent_getCapture")]
  public static extern IntPtr PanoramaUpdateEvent_getCapture(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_PanoramaUpdateEvent_getImageIndex")]
  public static extern int PanoramaUpdateEvent_getImageIndex(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_q")]
  public static extern void delete_IImageCaptureParameterProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ResolutionVector_getitem")]
  public static extern int ResolutionVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ResolutionVector_size")]
  public static extern uint ResolutionVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_SWIGICaptureParameterVideoQualityProxyUpcast")]
  public static extern IntPtr SWIGICaptureParameterVideoQualityProxyUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_SWIGICaptureParameterVideoResolutionProxyUpcast")]
  public static extern IntPtr SWIGICaptureParameterVideoResolutionProxyUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_SWIGICaptureParameterVideoStreamModeProxyUpcast")]
  public static extern IntPtr SWIGICaptureParameterVideoStreamModeProxyUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_VideoStreamingUpdateEventProxy_getImageCapture")]
  public static extern IntPtr VideoStreamingUpdateEventProxy_getImageCapture(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_VideoStreamModeVector_getitem")]
  public static extern int VideoStreamModeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_VideoStreamModeVector_size")]
  public static extern uint VideoStreamModeVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_WhiteBalanceTypeVector_getitem")]
  public static extern int WhiteBalanceTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_WhiteBalanceTypeVector_size")]
  public static extern uint WhiteBalanceTypeVector_size(HandleRef jarg1);
}
}
