namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Entry points of the native common driver library (Brimeto.Brasatec.CSWrapped.Common.dll) and
/// the callbacks through which that library reports errors and hands over strings.
/// </summary>
public class TorvaDorCommonPINVOKE {

  /// <summary>
  /// Every import below binds to this one library. It is loaded at the first native call, and the
  /// calls use the default Winapi calling convention.
  /// </summary>
  private const string LibraryName = "Brimeto.Brasatec.CSWrapped.Common.dll";

  /// <summary>
  /// Static fields force each helper's static constructor to run before the first native call, so
  /// the callbacks are registered before the library can report an error.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();
  protected static SWIGStringHelper swigStringHelper = new SWIGStringHelper();
  /// <summary>
  /// Initializers run in textual order, so the Brasatec callback is registered last, after the
  /// error and string callbacks.
  /// </summary>
  protected static BrasatecExceptionRegistration brasatecExceptionRegistration = new BrasatecExceptionRegistration();

  protected class SWIGExceptionHelper {

    /// <summary>
    /// The library calls these delegates instead of throwing across the native boundary. They use
    /// the default Winapi calling convention, like the imports.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// Static fields keep each delegate reachable for the life of the process. The library holds
    /// only function pointers, and a collected delegate would fault at the next error report.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate arithmeticDelegate = new ExceptionDelegate(SetPendingArithmeticException);
    static ExceptionDelegate divideByZeroDelegate = new ExceptionDelegate(SetPendingDivideByZeroException);
    static ExceptionDelegate indexOutOfRangeDelegate = new ExceptionDelegate(SetPendingIndexOutOfRangeException);
    static ExceptionDelegate invalidCastDelegate = new ExceptionDelegate(SetPendingInvalidCastException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    static ExceptionDelegate ioDelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate nullReferenceDelegate = new ExceptionDelegate(SetPendingNullReferenceException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    static ExceptionDelegate overflowDelegate = new ExceptionDelegate(SetPendingOverflowException);
    static ExceptionDelegate systemDelegate = new ExceptionDelegate(SetPendingSystemException);

    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// The parameter order is the slot order the native registration expects. Swapping two would
    /// map native errors to the wrong managed exception types.
    /// </summary>
    [DllImport(LibraryName, EntryPoint="SWIGRegisterExceptionCallbacks_TorvaDorCommon")]
    public static extern void SWIGRegisterExceptionCallbacks_TorvaDorCommon(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate arithmeticDelegate,
                                ExceptionDelegate divideByZeroDelegate,
                                ExceptionDelegate indexOutOfRangeDelegate,
                                ExceptionDelegate invalidCastDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate ioDelegate,
                                ExceptionDelegate nullReferenceDelegate,
                                ExceptionDelegate outOfMemoryDelegate,
                                ExceptionDelegate overflowDelegate,
                                ExceptionDelegate systemExceptionDelegate);

    /// <summary>
    /// The C# name differs from the export name. Only the EntryPoint string must match the library,
    /// so the method can be renamed but the string cannot.
    /// </summary>
    [DllImport(LibraryName, EntryPoint="SWIGRegisterExceptionArgumentCallbacks_TorvaDorCommon")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_TorvaDorCommon(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Retrieve runs before Set in every setter. It chains an exception already pending on this
    /// thread as the inner one and empties the slot, so Set does not fail on it.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      SWIGPendingException.Set(new ApplicationException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingArithmeticException(string message) {
      SWIGPendingException.Set(new ArithmeticException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingDivideByZeroException(string message) {
      SWIGPendingException.Set(new DivideByZeroException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingIndexOutOfRangeException(string message) {
      SWIGPendingException.Set(new IndexOutOfRangeException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingInvalidCastException(string message) {
      SWIGPendingException.Set(new InvalidCastException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingInvalidOperationException(string message) {
      SWIGPendingException.Set(new InvalidOperationException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingIOException(string message) {
      // The type is fully qualified because System.IO is not imported in this file.
      SWIGPendingException.Set(new System.IO.IOException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingNullReferenceException(string message) {
      SWIGPendingException.Set(new NullReferenceException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingOutOfMemoryException(string message) {
      SWIGPendingException.Set(new OutOfMemoryException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingOverflowException(string message) {
      SWIGPendingException.Set(new OverflowException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingSystemException(string message) {
      SWIGPendingException.Set(new SystemException(message, SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// ArgumentException takes (message, paramName, inner). The two setters below take paramName
    /// first.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// ArgumentNullException has no overload that takes both paramName and an inner exception, so
    /// the pending exception's text is appended to the message instead.
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      // Example: the message "value missing" with the pending message "bad state" becomes "value
      // missing Inner Exception: bad state".
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new ArgumentNullException(paramName, message));
    }
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, when swigExceptionHelper is initialized. Both callback sets are registered before
    /// any wrapper method can check Pending.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_TorvaDorCommon(
                                applicationDelegate,
                                arithmeticDelegate,
                                divideByZeroDelegate,
                                indexOutOfRangeDelegate,
                                invalidCastDelegate,
                                invalidOperationDelegate,
                                ioDelegate,
                                nullReferenceDelegate,
                                outOfMemoryDelegate,
                                overflowDelegate,
                                systemDelegate);

      SWIGRegisterExceptionCallbacksArgument_TorvaDorCommon(
                                argumentDelegate,
                                argumentNullDelegate,
                                argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Holds the exception a native call raised on this thread until the wrapper, right after the
  /// call, takes it and throws it.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// One slot per thread: an error recorded during a call is seen only by the wrapper on the
    /// thread that made the call.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Shared across threads. It counts filled slots on all threads, so Pending can skip the
    /// thread-static read when nothing is pending anywhere.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static readonly object exceptionsLock = new object();

    /// <summary>
    /// True only when some exception is pending and this thread's own slot holds one.
    /// </summary>
    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    /// <summary>
    /// Never overwrites: a second Set before Retrieve throws ApplicationException, with the new
    /// exception as its inner exception and the missed one in its message.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      // The counter is changed only under exceptionsLock, so increments from different threads are
      // not lost.
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns null when nothing is pending. Each Set must be paired with exactly one Retrieve, or
    /// the counter stays raised.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// Turns a BRASATEC error that the common library raises into a managed BrasatecException and
  /// hands it to the pending-exception slot of the module whose call caused it. The driver
  /// modules (GNSS, total station) tell the native side their identifier and register their setter
  /// here with AddExceptionSetter; an unknown identifier falls back to this module's slot.
  /// </summary>
  public class BrasatecExceptionHelper {
    public delegate void BrasatecExceptionSetDelegate(Exception exception);

    /// <summary>
    /// Keyed by module identifier. The dictionary also serves as its own lock.
    /// </summary>
    private static readonly Dictionary<int, BrasatecExceptionSetDelegate> exceptionSetters = new Dictionary<int, BrasatecExceptionSetDelegate>();

    public static void AddExceptionSetter(int moduleTypeIdentifier, BrasatecExceptionSetDelegate exceptionSetter) {
      lock (exceptionSetters) {
        // The indexer replaces an earlier setter for the same identifier. Nothing here removes
        // one.
        exceptionSetters[moduleTypeIdentifier] = exceptionSetter;
      }
    }

    /// <summary>Called by the common library when a BRASATEC error is raised.</summary>
    public static void SetPendingBrasatecException(int moduleTypeIdentifier, string message, int errorCode) {
      // The lookup is done under the lock, but the setter runs after the lock is released, so a
      // slow setter does not hold up registrations.
      BrasatecExceptionSetDelegate exceptionSetter;
      lock (exceptionSetters) {
        if (!exceptionSetters.TryGetValue(moduleTypeIdentifier, out exceptionSetter))
          exceptionSetter = SWIGPendingException.Set;
      }
      // errorCode is passed to BrasatecException unchanged.
      exceptionSetter(new BrasatecException(message, errorCode));
    }
  }

  /// <summary>Registers BrasatecExceptionHelper with the common library.</summary>
  protected class BrasatecExceptionRegistration {
    public delegate void BrasatecExceptionDelegate(int moduleTypeIdentifier, string message, int errorCode);

    /// <summary>
    /// Held in a static field so the native library's pointer to it stays valid for the life of the
    /// process.
    /// </summary>
    static BrasatecExceptionDelegate brasatecExceptionDelegate = new BrasatecExceptionDelegate(BrasatecExceptionHelper.SetPendingBrasatecException);

    [DllImport(LibraryName, EntryPoint="BrasatecExceptionRegisterCallback")]
    public static extern void BrasatecExceptionRegisterCallback(BrasatecExceptionDelegate brasatecExceptionDelegate);

    /// <summary>
    /// Runs when brasatecExceptionRegistration is initialized, after both SWIG helpers have
    /// registered.
    /// </summary>
    static BrasatecExceptionRegistration() {
      BrasatecExceptionRegisterCallback(brasatecExceptionDelegate);
    }
  }

  protected class SWIGStringHelper {

    /// <summary>
    /// The library calls this to turn native text into a managed string object it can return.
    /// </summary>
    public delegate string SWIGStringDelegate(string message);
    /// <summary>
    /// Rooted in a static field for the same reason as the exception delegates.
    /// </summary>
    static SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);

    [DllImport(LibraryName, EntryPoint="SWIGRegisterStringCallback_TorvaDorCommon")]
    public static extern void SWIGRegisterStringCallback_TorvaDorCommon(SWIGStringDelegate stringDelegate);

    /// <summary>
    /// Returns its argument unchanged: the default marshaler has already built the managed string
    /// from the native text.
    /// </summary>
    static string CreateString(string cString) {
      return cString;
    }

    /// <summary>
    /// Runs once, when swigStringHelper is initialized, before any call that returns a string.
    /// </summary>
    static SWIGStringHelper() {
      SWIGRegisterStringCallback_TorvaDorCommon(stringDelegate);
    }
  }

  /// <summary>
  /// A byte buffer as the native side passes it: address and length. Used for the messages a
  /// communicator pushes and receives.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct ArrayAndSizeBundle {
    /// <summary>
    /// Sequential layout keeps the order of the native struct: pointer first, then a 32-bit length.
    /// Reordering the fields or changing their types breaks pushMessage and onNewMessageReceived.
    /// </summary>
    public IntPtr _array;
    /// <summary>
    /// Always 32 bits. _array is pointer-sized, so it changes width between 32-bit and 64-bit
    /// processes.
    /// </summary>
    public uint _size;

    /// <summary>
    /// Stores only the address and length. Nothing in this struct frees _array.
    /// </summary>
    public ArrayAndSizeBundle(IntPtr array, uint size) {
      _array = array;
      _size = size;
    }
  }

  /// <summary>
  /// An explicit static constructor, even an empty one, makes the field initializers above run at
  /// the first access to any static member. That includes the first extern call.
  /// </summary>
  static TorvaDorCommonPINVOKE() {
  }

  /// <summary>
  /// Passing HandleRef keeps the wrapper object alive until the native call returns, so its
  /// finalizer cannot delete the object in the middle of a call.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_BrasatecExceptionProxy_getErrorCode")]
  public static extern int BrasatecExceptionProxy_getErrorCode(HandleRef jarg1);

  /// <summary>
  /// The EntryPoint string must match the native export character for character. The C# name
  /// follows it as written.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_BrasatecExceptionProxy_getOperationDescirption")]
  public static extern string BrasatecExceptionProxy_getOperationDescirption(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_BrasatecExceptionProxy_what")]
  public static extern string BrasatecExceptionProxy_what(HandleRef jarg1);

  /// <summary>
  /// getitem on enum vectors returns a plain int that the caller casts. Object vectors return an
  /// IntPtr instead.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_BrasatecInterfaceTypeVector_getitem")]
  public static extern int BrasatecInterfaceTypeVector_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Vector sizes come back as uint. Wrappers that cast them to int need sizes at or below
  /// int.MaxValue.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_BrasatecInterfaceTypeVector_size")]
  public static extern uint BrasatecInterfaceTypeVector_size(HandleRef jarg1);

  /// <summary>
  /// A raw IntPtr result carries no ownership of its own. The wrapper built around it decides
  /// through cMemoryOwn whether it is ever deleted.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_CalibrationContainerVector_getitem")]
  public static extern IntPtr CalibrationContainerVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_CalibrationContainerVector_size")]
  public static extern uint CalibrationContainerVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_CalibrationParameterTypeVector_getitem")]
  public static extern int CalibrationParameterTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_CalibrationParameterTypeVector_size")]
  public static extern uint CalibrationParameterTypeVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_CalibrationProgressProxy_getProgress")]
  public static extern int CalibrationProgressProxy_getProgress(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_CalibrationProgressProxy_setProgress")]
  public static extern void CalibrationProgressProxy_setProgress(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_CalibrationRequirementTypeVector_getitem")]
  public static extern int CalibrationRequirementTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_CalibrationRequirementTypeVector_size")]
  public static extern uint CalibrationRequirementTypeVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_CalibrationResultsEventProxy_getCalibrationResult")]
  public static extern IntPtr CalibrationResultsEventProxy_getCalibrationResult(HandleRef jarg1, int jarg2);

  /// <summary>
  /// bool is marshaled by default as a 4-byte value, so the native side must return and accept a
  /// 4-byte boolean.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_CalibrationResultsEventProxy_getCancel")]
  public static extern bool CalibrationResultsEventProxy_getCancel(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_CalibrationResultsEventProxy_hasCalibrationResult")]
  public static extern bool CalibrationResultsEventProxy_hasCalibrationResult(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_CalibrationResultsEventProxy_setCancel")]
  public static extern void CalibrationResultsEventProxy_setCancel(HandleRef jarg1, bool jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_CalibrationStateChangedEventProxy_getState")]
  public static extern int CalibrationStateChangedEventProxy_getState(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_CalibrationStepChangedEventProxy_getStep")]
  public static extern IntPtr CalibrationStepChangedEventProxy_getStep(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_CalibrationTypeEventProxy_getCalibrationType")]
  public static extern int CalibrationTypeEventProxy_getCalibrationType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_Cartesian2DPointProxy_getX")]
  public static extern double Cartesian2DPointProxy_getX(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_Cartesian2DPointProxy_getY")]
  public static extern double Cartesian2DPointProxy_getY(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_Cartesian2DPointProxy_setX")]
  public static extern void Cartesian2DPointProxy_setX(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_Cartesian2DPointProxy_setY")]
  public static extern void Cartesian2DPointProxy_setY(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Takes a raw pointer, not a HandleRef, so nothing here keeps a managed object alive during the
  /// call.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_Cartesian2DPointProxy_SWIGUpcast")]
  public static extern IntPtr Cartesian2DPointProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_Cartesian3DPointProxy_getZ")]
  public static extern double Cartesian3DPointProxy_getZ(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_Cartesian3DPointProxy_setZ")]
  public static extern void Cartesian3DPointProxy_setZ(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_Cartesian3DPointProxy_SWIGUpcast")]
  public static extern IntPtr Cartesian3DPointProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ConnectionParameterTypeVector_getitem")]
  public static extern int ConnectionParameterTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ConnectionParameterTypeVector_size")]
  public static extern uint ConnectionParameterTypeVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ConnectionSettingsProxy_getConnectionParameter")]
  public static extern IntPtr ConnectionSettingsProxy_getConnectionParameter(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ConnectionSettingsProxy_getConnectionParameters")]
  public static extern IntPtr ConnectionSettingsProxy_getConnectionParameters(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ConnectionSettingsProxy_getConnectionType")]
  public static extern int ConnectionSettingsProxy_getConnectionType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ConnectionSettingsProxy_hasConnectionParameter")]
  public static extern bool ConnectionSettingsProxy_hasConnectionParameter(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ConnectionTypeVector_getitem")]
  public static extern int ConnectionTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ConnectionTypeVector_size")]
  public static extern uint ConnectionTypeVector_size(HandleRef jarg1);

  /// <summary>
  /// Each delete_ destroys the native object behind the handle. Call it once per owned object, as
  /// the wrappers' Dispose methods do by clearing swigCMemOwn first.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_delete_BrasatecExceptionProxy")]
  public static extern void delete_BrasatecExceptionProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_BrasatecInterfaceTypeVector")]
  public static extern void delete_BrasatecInterfaceTypeVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_CalibrationContainerVector")]
  public static extern void delete_CalibrationContainerVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_CalibrationParameterTypeVector")]
  public static extern void delete_CalibrationParameterTypeVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_CalibrationProgressProxy")]
  public static extern void delete_CalibrationProgressProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_CalibrationRequirementTypeVector")]
  public static extern void delete_CalibrationRequirementTypeVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_CalibrationResultsEventProxy")]
  public static extern void delete_CalibrationResultsEventProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_CalibrationStateChangedEventProxy")]
  public static extern void delete_CalibrationStateChangedEventProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_CalibrationStepChangedEventProxy")]
  public static extern void delete_CalibrationStepChangedEventProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_CalibrationTypeEventProxy")]
  public static extern void delete_CalibrationTypeEventProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_Cartesian2DPointProxy")]
  public static extern void delete_Cartesian2DPointProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_Cartesian3DPointProxy")]
  public static extern void delete_Cartesian3DPointProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ConnectionParameterTypeVector")]
  public static extern void delete_ConnectionParameterTypeVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ConnectionSettingsProxy")]
  public static extern void delete_ConnectionSettingsProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ConnectionTypeVector")]
  public static extern void delete_ConnectionTypeVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_DisconnectModeVector")]
  public static extern void delete_DisconnectModeVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_HaVaAnglesProxy")]
  public static extern void delete_HaVaAnglesProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_HaVaAnglesVector")]
  public static extern void delete_HaVaAnglesVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_I2DPointProxy")]
  public static extern void delete_I2DPointProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_I3DPointProxy")]
  public static extern void delete_I3DPointProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IActiveCalibrationChangedListenerProxy")]
  public static extern void delete_IActiveCalibrationChangedListenerProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IApplicationLicenseProxy")]
  public static extern void delete_IApplicationLicenseProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IBatteryProxy")]
  public static extern void delete_IBatteryProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IBrasatecAuthenticationProxy")]
  public static extern void delete_IBrasatecAuthenticationProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IBrasatecCalibrationProxy")]
  public static extern void delete_IBrasatecCalibrationProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IBrasatecDiagnosticsProxy")]
  public static extern void delete_IBrasatecDiagnosticsProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IBrasatecFirmwareUpdateProxy")]
  public static extern void delete_IBrasatecFirmwareUpdateProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IBrasatecInterfaceProviderProxy")]
  public static extern void delete_IBrasatecInterfaceProviderProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IBrasatecInterfaceProxy")]
  public static extern void delete_IBrasatecInterfaceProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IBrasatecPowerProxy")]
  public static extern void delete_IBrasatecPowerProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IBrasatecSensorPropertiesProxy")]
  public static extern void delete_IBrasatecSensorPropertiesProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IBrasatecStartupConfigurationProxy")]
  public static extern void delete_IBrasatecStartupConfigurationProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IBrasatecSubscriptionsProxy")]
  public static extern void delete_IBrasatecSubscriptionsProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICalibrationContainerProxy")]
  public static extern void delete_ICalibrationContainerProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICalibrationParameterIgnoreWarningProxy")]
  public static extern void delete_ICalibrationParameterIgnoreWarningProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICalibrationParameterProxy")]
  public static extern void delete_ICalibrationParameterProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICalibrationParameterVector")]
  public static extern void delete_ICalibrationParameterVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICalibrationProgressListenerProxy")]
  public static extern void delete_ICalibrationProgressListenerProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICalibrationRequirementProxy")]
  public static extern void delete_ICalibrationRequirementProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICalibrationResultProxy")]
  public static extern void delete_ICalibrationResultProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICalibrationResultsListenerProxy")]
  public static extern void delete_ICalibrationResultsListenerProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICalibrationResultVector")]
  public static extern void delete_ICalibrationResultVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICalibrationStateChangedListenerProxy")]
  public static extern void delete_ICalibrationStateChangedListenerProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICalibrationStepAutomaticProxy")]
  public static extern void delete_ICalibrationStepAutomaticProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICalibrationStepChangedListenerProxy")]
  public static extern void delete_ICalibrationStepChangedListenerProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICalibrationStepManualProxy")]
  public static extern void delete_ICalibrationStepManualProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICalibrationStepProxy")]
  public static extern void delete_ICalibrationStepProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICalibrationStepVector")]
  public static extern void delete_ICalibrationStepVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IColorProxy")]
  public static extern void delete_IColorProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICommunicatorProxy")]
  public static extern void delete_ICommunicatorProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IConnectionParameterBluetoothSettingsProxy")]
  public static extern void delete_IConnectionParameterBluetoothSettingsProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IConnectionParameterExternalSettingsProxy")]
  public static extern void delete_IConnectionParameterExternalSettingsProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IConnectionParameterPinSettingsProxy")]
  public static extern void delete_IConnectionParameterPinSettingsProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IConnectionParameterProxy")]
  public static extern void delete_IConnectionParameterProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IConnectionParameterPukSettingsProxy")]
  public static extern void delete_IConnectionParameterPukSettingsProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IConnectionParameterRadioSettingsProxy")]
  public static extern void delete_IConnectionParameterRadioSettingsProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IConnectionParameterSerialSettingsProxy")]
  public static extern void delete_IConnectionParameterSerialSettingsProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IConnectionParameterTCPIPSettingsProxy")]
  public static extern void delete_IConnectionParameterTCPIPSettingsProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IConnectionParameterUSBSettingsProxy")]
  public static extern void delete_IConnectionParameterUSBSettingsProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IConnectionParameterVector")]
  public static extern void delete_IConnectionParameterVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IConnectionParameterWifiSettingsProxy")]
  public static extern void delete_IConnectionParameterWifiSettingsProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IConnectionStateChangedListenerProxy")]
  public static extern void delete_IConnectionStateChangedListenerProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ICurrentPowerSourceChangedListenerProxy")]
  public static extern void delete_ICurrentPowerSourceChangedListenerProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IDriverInformationProxy")]
  public static extern void delete_IDriverInformationProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IDriverManagerProxy")]
  public static extern void delete_IDriverManagerProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IDriverProxy")]
  public static extern void delete_IDriverProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IExternalPowerProxy")]
  public static extern void delete_IExternalPowerProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IFrameAreaProxy")]
  public static extern void delete_IFrameAreaProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IFrameBoundsProxy")]
  public static extern void delete_IFrameBoundsProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IFrameDomeProxy")]
  public static extern void delete_IFrameDomeProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IFrameFullProxy")]
  public static extern void delete_IFrameFullProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IFramePolygonalProxy")]
  public static extern void delete_IFramePolygonalProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IFrameProxy")]
  public static extern void delete_IFrameProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IFrameRectangularProxy")]
  public static extern void delete_IFrameRectangularProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IFrameRingProxy")]
  public static extern void delete_IFrameRingProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IFrameVerticalLimitsProxy")]
  public static extern void delete_IFrameVerticalLimitsProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IInstalledMemoryPropertyProxy")]
  public static extern void delete_IInstalledMemoryPropertyProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IInternalBatteryProxy")]
  public static extern void delete_IInternalBatteryProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ILongSensorProperty")]
  public static extern void delete_ILongSensorProperty(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ILuminanceProxy")]
  public static extern void delete_ILuminanceProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IMagnetometerAlignmentProxy")]
  public static extern void delete_IMagnetometerAlignmentProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IMagnetometerCalibrationProxy")]
  public static extern void delete_IMagnetometerCalibrationProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IMessageReceivedListenerProxy")]
  public static extern void delete_IMessageReceivedListenerProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IOneByteLuminanceProxy")]
  public static extern void delete_IOneByteLuminanceProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IPowerSourceProxy")]
  public static extern void delete_IPowerSourceProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IPowerSourceVector")]
  public static extern void delete_IPowerSourceVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IRadioBatteryProxy")]
  public static extern void delete_IRadioBatteryProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IRGBColorModelProxy")]
  public static extern void delete_IRGBColorModelProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ISensorFirmwarePropertyProxy")]
  public static extern void delete_ISensorFirmwarePropertyProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ISensorFirmwareWarrantyDatePropertyProxy")]
  public static extern void delete_ISensorFirmwareWarrantyDatePropertyProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ISensorModelPropertyProxy")]
  public static extern void delete_ISensorModelPropertyProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ISensorNamePropertyProxy")]
  public static extern void delete_ISensorNamePropertyProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ISensorPropertyProxy")]
  public static extern void delete_ISensorPropertyProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ISensorProxy")]
  public static extern void delete_ISensorProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ISensorSerialNumberPropertyProxy")]
  public static extern void delete_ISensorSerialNumberPropertyProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IStreamingStateChangedListenerProxy")]
  public static extern void delete_IStreamingStateChangedListenerProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_IStringSensorProperty")]
  public static extern void delete_IStringSensorProperty(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ISubscriptionProxy")]
  public static extern void delete_ISubscriptionProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ITCPCommunicatorProxy")]
  public static extern void delete_ITCPCommunicatorProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_ITiltCalibrationProxy")]
  public static extern void delete_ITiltCalibrationProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_OneByteLuminanceProxy")]
  public static extern void delete_OneByteLuminanceProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_PowerSourceEventProxy")]
  public static extern void delete_PowerSourceEventProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_RGBColorModelProxy")]
  public static extern void delete_RGBColorModelProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_Spherical3DPointProxy")]
  public static extern void delete_Spherical3DPointProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_SphericalAnglesProxy")]
  public static extern void delete_SphericalAnglesProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_StartupModeVector")]
  public static extern void delete_StartupModeVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_StreamingStateChangedEventProxy")]
  public static extern void delete_StreamingStateChangedEventProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_delete_SubscriptionTypeVector")]
  public static extern void delete_SubscriptionTypeVector(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_DisconnectModeVector_getitem")]
  public static extern int DisconnectModeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_DisconnectModeVector_size")]
  public static extern uint DisconnectModeVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_HaVaAnglesVector_getitem")]
  public static extern IntPtr HaVaAnglesVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_HaVaAnglesVector_size")]
  public static extern uint HaVaAnglesVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_I2DPointProxy_getCartesian2DPoint")]
  public static extern IntPtr I2DPointProxy_getCartesian2DPoint(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_I2DPointProxy_getColor")]
  public static extern IntPtr I2DPointProxy_getColor(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_I2DPointProxy_getLuminance")]
  public static extern IntPtr I2DPointProxy_getLuminance(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_I3DPointProxy_getCartesian3DPoint")]
  public static extern IntPtr I3DPointProxy_getCartesian3DPoint(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_I3DPointProxy_getSpherical3DPoint")]
  public static extern IntPtr I3DPointProxy_getSpherical3DPoint(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_I3DPointProxy_SWIGUpcast")]
  public static extern IntPtr I3DPointProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IActiveCalibrationChangedListenerProxy_activeCalibrationTypeChanged")]
  public static extern void IActiveCalibrationChangedListenerProxy_activeCalibrationTypeChanged(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The library keeps the delegate passed here. The caller must keep it referenced for as long as
  /// the native listener can call back.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IActiveCalibrationChangedListenerProxy_director_connect")]
  public static extern void IActiveCalibrationChangedListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IActiveCalibrationChangedListenerProxy.ActiveCalibrationChangedCallback jarg2);

  /// <summary>
  /// The delegates are bound to native callback slots by position, so their order must match the
  /// native director_connect.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IApplicationLicenseProxy_director_connect")]
  public static extern void IApplicationLicenseProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IApplicationLicenseProxy.ApplicationIdDelegate jarg2, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IApplicationLicenseProxy.HostSerialNumberDelegate jarg3, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IApplicationLicenseProxy.SensorDriverAllowedDelegate jarg4, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IApplicationLicenseProxy.GnssAdvancedAllowedDelegate jarg5, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IApplicationLicenseProxy.TotalStationAdvancedAllowedDelegate jarg6);

  [DllImport(LibraryName, EntryPoint="CSharp_IApplicationLicenseProxy_getApplicationId")]
  public static extern string IApplicationLicenseProxy_getApplicationId(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IApplicationLicenseProxy_getHostSerialNumber")]
  public static extern string IApplicationLicenseProxy_getHostSerialNumber(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IApplicationLicenseProxy_isGNSSAdvancedAllowed")]
  public static extern bool IApplicationLicenseProxy_isGNSSAdvancedAllowed(HandleRef jarg1);

  /// <summary>
  /// string arguments cross as narrow one-byte text by default, not UTF-16, so the native side must
  /// take char*.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IApplicationLicenseProxy_isSensorDriverAllowed")]
  public static extern bool IApplicationLicenseProxy_isSensorDriverAllowed(HandleRef jarg1, string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IApplicationLicenseProxy_isTotalStationAdvancedAllowed")]
  public static extern bool IApplicationLicenseProxy_isTotalStationAdvancedAllowed(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBatteryProxy_getBatteryChargingState")]
  public static extern int IBatteryProxy_getBatteryChargingState(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBatteryProxy_getBatteryState")]
  public static extern int IBatteryProxy_getBatteryState(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBatteryProxy_getLevel")]
  public static extern int IBatteryProxy_getLevel(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBatteryProxy_SWIGUpcast")]
  public static extern IntPtr IBatteryProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecAuthenticationProxy_getAuthentication")]
  public static extern IntPtr IBrasatecAuthenticationProxy_getAuthentication(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecAuthenticationProxy_getAuthenticationPin")]
  public static extern string IBrasatecAuthenticationProxy_getAuthenticationPin(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecAuthenticationProxy_getAuthenticationPuk")]
  public static extern string IBrasatecAuthenticationProxy_getAuthenticationPuk(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecAuthenticationProxy_setAuthenticationPin")]
  public static extern void IBrasatecAuthenticationProxy_setAuthenticationPin(HandleRef jarg1, string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecAuthenticationProxy_SWIGUpcast")]
  public static extern IntPtr IBrasatecAuthenticationProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecCalibrationProxy_addActiveCalibrationChangeListener")]
  public static extern void IBrasatecCalibrationProxy_addActiveCalibrationChangeListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecCalibrationProxy_getActiveCalibrationType")]
  public static extern int IBrasatecCalibrationProxy_getActiveCalibrationType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecCalibrationProxy_getBrasatecCalibration")]
  public static extern IntPtr IBrasatecCalibrationProxy_getBrasatecCalibration(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecCalibrationProxy_listSupportedCalibrations")]
  public static extern IntPtr IBrasatecCalibrationProxy_listSupportedCalibrations(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecCalibrationProxy_removeActiveCalibrationChangeListener")]
  public static extern void IBrasatecCalibrationProxy_removeActiveCalibrationChangeListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecCalibrationProxy_SWIGUpcast")]
  public static extern IntPtr IBrasatecCalibrationProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecDiagnosticsProxy_getBrasatecDiagnostics")]
  public static extern IntPtr IBrasatecDiagnosticsProxy_getBrasatecDiagnostics(HandleRef jarg1);

  /// <summary>
  /// byte[] is blittable and is pinned during the call, so bytes the library writes into jarg5 are
  /// visible in the managed array after return.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecDiagnosticsProxy_sendGetCommand")]
  public static extern int IBrasatecDiagnosticsProxy_sendGetCommand(HandleRef jarg1, byte jarg2, byte[] jarg3, byte jarg4, byte[] jarg5);

  /// <summary>
  /// The array is pinned only for the call. The library must not keep its address afterwards.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecDiagnosticsProxy_sendSetCommand")]
  public static extern void IBrasatecDiagnosticsProxy_sendSetCommand(HandleRef jarg1, byte jarg2, byte[] jarg3, byte jarg4);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecDiagnosticsProxy_SWIGUpcast")]
  public static extern IntPtr IBrasatecDiagnosticsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecFirmwareUpdateProxy_firmwareUpdate")]
  public static extern void IBrasatecFirmwareUpdateProxy_firmwareUpdate(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecFirmwareUpdateProxy_getBrasatecFirmwareUpdate")]
  public static extern IntPtr IBrasatecFirmwareUpdateProxy_getBrasatecFirmwareUpdate(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecFirmwareUpdateProxy_initialize")]
  public static extern void IBrasatecFirmwareUpdateProxy_initialize(HandleRef jarg1, string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecFirmwareUpdateProxy_SWIGUpcast")]
  public static extern IntPtr IBrasatecFirmwareUpdateProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecInterfaceProviderProxy_getInterface")]
  public static extern IntPtr IBrasatecInterfaceProviderProxy_getInterface(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecInterfaceProviderProxy_isInterfaceTypeSupported")]
  public static extern bool IBrasatecInterfaceProviderProxy_isInterfaceTypeSupported(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecInterfaceProviderProxy_listSupportedInterfaces")]
  public static extern IntPtr IBrasatecInterfaceProviderProxy_listSupportedInterfaces(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecInterfaceProxy_getInterfaceType")]
  public static extern int IBrasatecInterfaceProxy_getInterfaceType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecPowerProxy_addCurrentPowerSourceChangedListener")]
  public static extern void IBrasatecPowerProxy_addCurrentPowerSourceChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecPowerProxy_getBrasatecPower")]
  public static extern IntPtr IBrasatecPowerProxy_getBrasatecPower(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecPowerProxy_getCurrentPowersource")]
  public static extern IntPtr IBrasatecPowerProxy_getCurrentPowersource(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecPowerProxy_getPowerSources")]
  public static extern IntPtr IBrasatecPowerProxy_getPowerSources(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecPowerProxy_removeCurrentPowerSourceChangedListener")]
  public static extern void IBrasatecPowerProxy_removeCurrentPowerSourceChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecPowerProxy_SWIGUpcast")]
  public static extern IntPtr IBrasatecPowerProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecSensorPropertiesProxy_getBrasatecSensorProperties")]
  public static extern IntPtr IBrasatecSensorPropertiesProxy_getBrasatecSensorProperties(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecSensorPropertiesProxy_getProperty")]
  public static extern IntPtr IBrasatecSensorPropertiesProxy_getProperty(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecSensorPropertiesProxy_SWIGUpcast")]
  public static extern IntPtr IBrasatecSensorPropertiesProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecStartupConfigurationProxy_getBrasatecStartupConfiguration")]
  public static extern IntPtr IBrasatecStartupConfigurationProxy_getBrasatecStartupConfiguration(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecStartupConfigurationProxy_getStartupMode")]
  public static extern int IBrasatecStartupConfigurationProxy_getStartupMode(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecStartupConfigurationProxy_isSupported")]
  public static extern bool IBrasatecStartupConfigurationProxy_isSupported(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecStartupConfigurationProxy_listSupportedStartupModes")]
  public static extern IntPtr IBrasatecStartupConfigurationProxy_listSupportedStartupModes(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecStartupConfigurationProxy_setStartupMode")]
  public static extern void IBrasatecStartupConfigurationProxy_setStartupMode(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecStartupConfigurationProxy_SWIGUpcast")]
  public static extern IntPtr IBrasatecStartupConfigurationProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecSubscriptionsProxy_getBrasatecSubscriptions")]
  public static extern IntPtr IBrasatecSubscriptionsProxy_getBrasatecSubscriptions(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecSubscriptionsProxy_getSubscription")]
  public static extern IntPtr IBrasatecSubscriptionsProxy_getSubscription(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecSubscriptionsProxy_hasSubscription")]
  public static extern bool IBrasatecSubscriptionsProxy_hasSubscription(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecSubscriptionsProxy_listSupportedSubscriptionTypes")]
  public static extern IntPtr IBrasatecSubscriptionsProxy_listSupportedSubscriptionTypes(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IBrasatecSubscriptionsProxy_SWIGUpcast")]
  public static extern IntPtr IBrasatecSubscriptionsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationContainerProxy_addCalibrationStepChangedListener")]
  public static extern void ICalibrationContainerProxy_addCalibrationStepChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationContainerProxy_createParameter")]
  public static extern IntPtr ICalibrationContainerProxy_createParameter(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationContainerProxy_getCalibrationRequirement")]
  public static extern IntPtr ICalibrationContainerProxy_getCalibrationRequirement(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationContainerProxy_getSteps")]
  public static extern IntPtr ICalibrationContainerProxy_getSteps(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationContainerProxy_getType")]
  public static extern int ICalibrationContainerProxy_getType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationContainerProxy_isSupported")]
  public static extern bool ICalibrationContainerProxy_isSupported(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationContainerProxy_listSupportedCalibrationParameterTypes")]
  public static extern IntPtr ICalibrationContainerProxy_listSupportedCalibrationParameterTypes(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationContainerProxy_listSupportedCalibrationRequirementTypes")]
  public static extern IntPtr ICalibrationContainerProxy_listSupportedCalibrationRequirementTypes(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationContainerProxy_onCalibrationStepChanged")]
  public static extern void ICalibrationContainerProxy_onCalibrationStepChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationContainerProxy_removeCalibrationStepChangedListener")]
  public static extern void ICalibrationContainerProxy_removeCalibrationStepChangedListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns only when the native call does. Errors recorded while it runs are thrown by the
  /// caller's Pending check afterwards.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationContainerProxy_runCalibrationBlocking")]
  public static extern void ICalibrationContainerProxy_runCalibrationBlocking(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationContainerProxy_setSteps")]
  public static extern void ICalibrationContainerProxy_setSteps(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationParameterIgnoreWarningProxy_getCalibrationParameterType")]
  public static extern int ICalibrationParameterIgnoreWarningProxy_getCalibrationParameterType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationParameterIgnoreWarningProxy_getIgnore")]
  public static extern bool ICalibrationParameterIgnoreWarningProxy_getIgnore(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationParameterIgnoreWarningProxy_setIgnore")]
  public static extern void ICalibrationParameterIgnoreWarningProxy_setIgnore(HandleRef jarg1, bool jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationParameterProxy_getCalibrationParameterIgnoreWarning")]
  public static extern IntPtr ICalibrationParameterProxy_getCalibrationParameterIgnoreWarning(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationParameterProxy_getCalibrationParameterType")]
  public static extern int ICalibrationParameterProxy_getCalibrationParameterType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationParameterVector_Add")]
  public static extern void ICalibrationParameterVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationParameterVector_getitem")]
  public static extern IntPtr ICalibrationParameterVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationParameterVector_size")]
  public static extern uint ICalibrationParameterVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationProgressListenerProxy_director_connect")]
  public static extern void ICalibrationProgressListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationProgressListenerProxy.SwigDelegateICalibrationProgressListenerProxy_0 jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationProgressListenerProxy_onCalibrationProgressUpdate")]
  public static extern void ICalibrationProgressListenerProxy_onCalibrationProgressUpdate(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationRequirementProxy_getType")]
  public static extern int ICalibrationRequirementProxy_getType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationResultProxy_getCalibrationResultType")]
  public static extern int ICalibrationResultProxy_getCalibrationResultType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationResultsListenerProxy_calibrationResults")]
  public static extern void ICalibrationResultsListenerProxy_calibrationResults(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationResultsListenerProxy_director_connect")]
  public static extern void ICalibrationResultsListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationResultsListenerProxy.SwigDelegateICalibrationResultsListenerProxy_0 jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationResultVector_getitem")]
  public static extern IntPtr ICalibrationResultVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationResultVector_size")]
  public static extern uint ICalibrationResultVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationStateChangedListenerProxy_calibrationStateChanged")]
  public static extern void ICalibrationStateChangedListenerProxy_calibrationStateChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationStateChangedListenerProxy_director_connect")]
  public static extern void ICalibrationStateChangedListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationStateChangedListenerProxy.CalibrationStateChangedDelegate jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationStepAutomaticProxy_getAutomaticAction")]
  public static extern int ICalibrationStepAutomaticProxy_getAutomaticAction(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationStepAutomaticProxy_getCalibrationStepAutomatic")]
  public static extern IntPtr ICalibrationStepAutomaticProxy_getCalibrationStepAutomatic(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationStepAutomaticProxy_SWIGUpcast")]
  public static extern IntPtr ICalibrationStepAutomaticProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationStepChangedListenerProxy_calibrationStepChanged")]
  public static extern void ICalibrationStepChangedListenerProxy_calibrationStepChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationStepChangedListenerProxy_director_connect")]
  public static extern void ICalibrationStepChangedListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICalibrationStepChangedListenerProxy.SwigDelegateICalibrationStepChangedListenerProxy_0 jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationStepManualProxy_getCalibrationStepManual")]
  public static extern IntPtr ICalibrationStepManualProxy_getCalibrationStepManual(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationStepManualProxy_getManualAction")]
  public static extern int ICalibrationStepManualProxy_getManualAction(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationStepManualProxy_SWIGUpcast")]
  public static extern IntPtr ICalibrationStepManualProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationStepProxy_addCalibrationProgressListener")]
  public static extern void ICalibrationStepProxy_addCalibrationProgressListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationStepProxy_addCalibrationStateChangedListener")]
  public static extern void ICalibrationStepProxy_addCalibrationStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationStepProxy_cancel")]
  public static extern void ICalibrationStepProxy_cancel(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationStepProxy_confirm")]
  public static extern void ICalibrationStepProxy_confirm(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationStepProxy_getCalibrationResults")]
  public static extern IntPtr ICalibrationStepProxy_getCalibrationResults(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationStepProxy_getState")]
  public static extern int ICalibrationStepProxy_getState(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationStepProxy_getType")]
  public static extern int ICalibrationStepProxy_getType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationStepProxy_removeCalibrationProgressListener")]
  public static extern void ICalibrationStepProxy_removeCalibrationProgressListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationStepProxy_removeCalibrationStateChangedListener")]
  public static extern void ICalibrationStepProxy_removeCalibrationStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationStepVector_getitem")]
  public static extern IntPtr ICalibrationStepVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICalibrationStepVector_size")]
  public static extern uint ICalibrationStepVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IColorProxy_getRGBColorModel")]
  public static extern IntPtr IColorProxy_getRGBColorModel(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICommunicatorProxy_addConnectionStateChangedListener")]
  public static extern void ICommunicatorProxy_addConnectionStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICommunicatorProxy_cancelConnect")]
  public static extern bool ICommunicatorProxy_cancelConnect(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICommunicatorProxy_connect")]
  public static extern bool ICommunicatorProxy_connect(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICommunicatorProxy_director_connect")]
  public static extern void ICommunicatorProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICommunicatorProxy.ConnectDelegate jarg2, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICommunicatorProxy.CancelConnectDelegate jarg3, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICommunicatorProxy.DisconnectDelegate jarg4, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICommunicatorProxy.AddListenerDelegate jarg5, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICommunicatorProxy.RemoveListenerDelegate jarg6, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICommunicatorProxy.GetStateDelegate jarg7, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICommunicatorProxy.PushMessageDelegate jarg8, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICommunicatorProxy.SetListenerDelegate jarg9, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICommunicatorProxy.OnMessageDelegate jarg10);

  [DllImport(LibraryName, EntryPoint="CSharp_ICommunicatorProxy_disconnect")]
  public static extern bool ICommunicatorProxy_disconnect(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ICommunicatorProxy_getConnectionState")]
  public static extern int ICommunicatorProxy_getConnectionState(HandleRef jarg1);

  /// <summary>
  /// The bundle is passed by value as address and length. The memory it points to must stay valid
  /// until the call returns.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_ICommunicatorProxy_onNewMessageReceived")]
  public static extern void ICommunicatorProxy_onNewMessageReceived(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.TorvaDorCommonPINVOKE.ArrayAndSizeBundle jarg2);

  /// <summary>
  /// Same rule as onNewMessageReceived: the buffer is read during the call, and this struct never
  /// frees it.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_ICommunicatorProxy_pushMessage")]
  public static extern void ICommunicatorProxy_pushMessage(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.TorvaDorCommonPINVOKE.ArrayAndSizeBundle jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICommunicatorProxy_removeConnectionStateChangedListener")]
  public static extern void ICommunicatorProxy_removeConnectionStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICommunicatorProxy_setMessageReceivedListener")]
  public static extern void ICommunicatorProxy_setMessageReceivedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterBluetoothSettingsProxy_getAddress")]
  public static extern string IConnectionParameterBluetoothSettingsProxy_getAddress(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterBluetoothSettingsProxy_setAddress")]
  public static extern void IConnectionParameterBluetoothSettingsProxy_setAddress(HandleRef jarg1, string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterBluetoothSettingsProxy_SWIGUpcast")]
  public static extern IntPtr IConnectionParameterBluetoothSettingsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterExternalSettingsProxy_setCommunicator")]
  public static extern void IConnectionParameterExternalSettingsProxy_setCommunicator(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterExternalSettingsProxy_SWIGUpcast")]
  public static extern IntPtr IConnectionParameterExternalSettingsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterPinSettingsProxy_getPin")]
  public static extern string IConnectionParameterPinSettingsProxy_getPin(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterPinSettingsProxy_setPin")]
  public static extern void IConnectionParameterPinSettingsProxy_setPin(HandleRef jarg1, string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterPinSettingsProxy_SWIGUpcast")]
  public static extern IntPtr IConnectionParameterPinSettingsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterProxy_getBluetoothSettings")]
  public static extern IntPtr IConnectionParameterProxy_getBluetoothSettings(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterProxy_getConnectionParameterType")]
  public static extern int IConnectionParameterProxy_getConnectionParameterType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterProxy_getPinSettings")]
  public static extern IntPtr IConnectionParameterProxy_getPinSettings(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterProxy_getPukSettings")]
  public static extern IntPtr IConnectionParameterProxy_getPukSettings(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterProxy_getRadioSettings")]
  public static extern IntPtr IConnectionParameterProxy_getRadioSettings(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterProxy_getSerialSettings")]
  public static extern IntPtr IConnectionParameterProxy_getSerialSettings(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterProxy_getTCPIPSettings")]
  public static extern IntPtr IConnectionParameterProxy_getTCPIPSettings(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterProxy_getUSBSettings")]
  public static extern IntPtr IConnectionParameterProxy_getUSBSettings(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterProxy_getWifiSettings")]
  public static extern IntPtr IConnectionParameterProxy_getWifiSettings(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterPukSettingsProxy_getPuk")]
  public static extern string IConnectionParameterPukSettingsProxy_getPuk(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterPukSettingsProxy_setPuk")]
  public static extern void IConnectionParameterPukSettingsProxy_setPuk(HandleRef jarg1, string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterPukSettingsProxy_SWIGUpcast")]
  public static extern IntPtr IConnectionParameterPukSettingsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterRadioSettingsProxy_getChannel")]
  public static extern int IConnectionParameterRadioSettingsProxy_getChannel(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterRadioSettingsProxy_getNetworkId")]
  public static extern int IConnectionParameterRadioSettingsProxy_getNetworkId(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterRadioSettingsProxy_setChannel")]
  public static extern void IConnectionParameterRadioSettingsProxy_setChannel(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterRadioSettingsProxy_setNetworkId")]
  public static extern void IConnectionParameterRadioSettingsProxy_setNetworkId(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterRadioSettingsProxy_SWIGUpcast")]
  public static extern IntPtr IConnectionParameterRadioSettingsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterSerialSettingsProxy_getPort")]
  public static extern int IConnectionParameterSerialSettingsProxy_getPort(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterSerialSettingsProxy_setPort")]
  public static extern void IConnectionParameterSerialSettingsProxy_setPort(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterSerialSettingsProxy_SWIGUpcast")]
  public static extern IntPtr IConnectionParameterSerialSettingsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterTCPIPSettingsProxy_getIPV4Address")]
  public static extern string IConnectionParameterTCPIPSettingsProxy_getIPV4Address(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterTCPIPSettingsProxy_getTCPIPPort")]
  public static extern int IConnectionParameterTCPIPSettingsProxy_getTCPIPPort(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterTCPIPSettingsProxy_setIPV4Address")]
  public static extern void IConnectionParameterTCPIPSettingsProxy_setIPV4Address(HandleRef jarg1, string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterTCPIPSettingsProxy_setTCPIPPort")]
  public static extern void IConnectionParameterTCPIPSettingsProxy_setTCPIPPort(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterTCPIPSettingsProxy_SWIGUpcast")]
  public static extern IntPtr IConnectionParameterTCPIPSettingsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterUSBSettingsProxy_getProductId")]
  public static extern int IConnectionParameterUSBSettingsProxy_getProductId(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterUSBSettingsProxy_getVendorId")]
  public static extern int IConnectionParameterUSBSettingsProxy_getVendorId(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterUSBSettingsProxy_setProductId")]
  public static extern void IConnectionParameterUSBSettingsProxy_setProductId(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterUSBSettingsProxy_setVendorId")]
  public static extern void IConnectionParameterUSBSettingsProxy_setVendorId(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterUSBSettingsProxy_SWIGUpcast")]
  public static extern IntPtr IConnectionParameterUSBSettingsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterVector_Add")]
  public static extern void IConnectionParameterVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterVector_getitem")]
  public static extern IntPtr IConnectionParameterVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterVector_size")]
  public static extern uint IConnectionParameterVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterWifiSettingsProxy_getConnectionParameterType")]
  public static extern int IConnectionParameterWifiSettingsProxy_getConnectionParameterType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterWifiSettingsProxy_getIPV4Address")]
  public static extern string IConnectionParameterWifiSettingsProxy_getIPV4Address(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterWifiSettingsProxy_getTCPIPPort")]
  public static extern int IConnectionParameterWifiSettingsProxy_getTCPIPPort(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterWifiSettingsProxy_setIPV4Address")]
  public static extern void IConnectionParameterWifiSettingsProxy_setIPV4Address(HandleRef jarg1, string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterWifiSettingsProxy_setTCPIPPort")]
  public static extern void IConnectionParameterWifiSettingsProxy_setTCPIPPort(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionParameterWifiSettingsProxy_SWIGUpcast")]
  public static extern IntPtr IConnectionParameterWifiSettingsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionStateChangedListenerProxy_director_connect")]
  public static extern void IConnectionStateChangedListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IConnectionStateChangedListenerProxy.SwigDelegateIConnectionStateChangedListenerProxy_0 jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IConnectionStateChangedListenerProxy_onConnectionStateChanged")]
  public static extern void IConnectionStateChangedListenerProxy_onConnectionStateChanged(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICurrentPowerSourceChangedListenerProxy_director_connect")]
  public static extern void ICurrentPowerSourceChangedListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ICurrentPowerSourceChangedListenerProxy.SwigDelegateICurrentPowerSourceChangedListenerProxy_0 jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ICurrentPowerSourceChangedListenerProxy_onCurrentPowerSourceChanged")]
  public static extern void ICurrentPowerSourceChangedListenerProxy_onCurrentPowerSourceChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IDriverInformationProxy_getCopyright")]
  public static extern string IDriverInformationProxy_getCopyright(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IDriverInformationProxy_getDisplayName")]
  public static extern string IDriverInformationProxy_getDisplayName(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IDriverInformationProxy_getLicenseName")]
  public static extern string IDriverInformationProxy_getLicenseName(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IDriverInformationProxy_getUniqueId")]
  public static extern string IDriverInformationProxy_getUniqueId(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IDriverInformationProxy_getVersion")]
  public static extern string IDriverInformationProxy_getVersion(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IDriverManagerProxy_freeDriver")]
  public static extern void IDriverManagerProxy_freeDriver(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IDriverManagerProxy_freeSensor")]
  public static extern void IDriverManagerProxy_freeSensor(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_IDriverManagerProxy_getDriverLogFilePath")]
  public static extern string IDriverManagerProxy_getDriverLogFilePath(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IDriverManagerProxy_getSerialNumber")]
  public static extern string IDriverManagerProxy_getSerialNumber(HandleRef jarg1);

  /// <summary>
  /// jarg2 crosses as narrow text, like the other string arguments.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IDriverManagerProxy_loadDriver")]
  public static extern IntPtr IDriverManagerProxy_loadDriver(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_IDriverManagerProxy_setDriverLogFilePath")]
  public static extern void IDriverManagerProxy_setDriverLogFilePath(HandleRef jarg1, string jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IDriverProxy_createSensor")]
  public static extern IntPtr IDriverProxy_createSensor(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IDriverProxy_destroySensor")]
  public static extern void IDriverProxy_destroySensor(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IDriverProxy_getApplicationLicense")]
  public static extern IntPtr IDriverProxy_getApplicationLicense(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IDriverProxy_getDriverInformation")]
  public static extern IntPtr IDriverProxy_getDriverInformation(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IDriverProxy_setApplicationLicense")]
  public static extern void IDriverProxy_setApplicationLicense(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IExternalPowerProxy_getExternalPowerState")]
  public static extern int IExternalPowerProxy_getExternalPowerState(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IExternalPowerProxy_SWIGUpcast")]
  public static extern IntPtr IExternalPowerProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameAreaProxy_getStartHorizontalAngle")]
  public static extern double IFrameAreaProxy_getStartHorizontalAngle(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameAreaProxy_getStopHorizontalAngle")]
  public static extern double IFrameAreaProxy_getStopHorizontalAngle(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameAreaProxy_setStartHorizontalAngle")]
  public static extern void IFrameAreaProxy_setStartHorizontalAngle(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameAreaProxy_setStopHorizontalAngle")]
  public static extern void IFrameAreaProxy_setStopHorizontalAngle(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameAreaProxy_SWIGUpcast")]
  public static extern IntPtr IFrameAreaProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameBoundsProxy_getBoundingFrame")]
  public static extern IntPtr IFrameBoundsProxy_getBoundingFrame(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameBoundsProxy_getHorizontalSpan")]
  public static extern double IFrameBoundsProxy_getHorizontalSpan(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameBoundsProxy_getVerticalSpan")]
  public static extern double IFrameBoundsProxy_getVerticalSpan(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameDomeProxy_getVerticalAngle")]
  public static extern double IFrameDomeProxy_getVerticalAngle(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameDomeProxy_setVerticalAngle")]
  public static extern void IFrameDomeProxy_setVerticalAngle(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameDomeProxy_SWIGUpcast")]
  public static extern IntPtr IFrameDomeProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameFullProxy_SWIGUpcast")]
  public static extern IntPtr IFrameFullProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFramePolygonalProxy_getVertexList")]
  public static extern IntPtr IFramePolygonalProxy_getVertexList(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFramePolygonalProxy_setVertexList")]
  public static extern void IFramePolygonalProxy_setVertexList(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IFramePolygonalProxy_SWIGUpcast")]
  public static extern IntPtr IFramePolygonalProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameProxy_clone")]
  public static extern IntPtr IFrameProxy_clone(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameProxy_equals")]
  public static extern bool IFrameProxy_equals(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameProxy_getFrameArea")]
  public static extern IntPtr IFrameProxy_getFrameArea(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameProxy_getFrameBounds")]
  public static extern IntPtr IFrameProxy_getFrameBounds(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameProxy_getFrameDome")]
  public static extern IntPtr IFrameProxy_getFrameDome(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameProxy_getFrameFull")]
  public static extern IntPtr IFrameProxy_getFrameFull(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameProxy_getFramePolygonal")]
  public static extern IntPtr IFrameProxy_getFramePolygonal(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameProxy_getFrameRectangular")]
  public static extern IntPtr IFrameProxy_getFrameRectangular(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameProxy_getFrameRing")]
  public static extern IntPtr IFrameProxy_getFrameRing(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameProxy_getFrameType")]
  public static extern int IFrameProxy_getFrameType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameProxy_getFrameVerticalLimits")]
  public static extern IntPtr IFrameProxy_getFrameVerticalLimits(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameProxy_getNumberOfVertices")]
  public static extern int IFrameProxy_getNumberOfVertices(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameRectangularProxy_getLowerRightCorner")]
  public static extern IntPtr IFrameRectangularProxy_getLowerRightCorner(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameRectangularProxy_getUpperLeftCorner")]
  public static extern IntPtr IFrameRectangularProxy_getUpperLeftCorner(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameRectangularProxy_setOppositeCorners")]
  public static extern void IFrameRectangularProxy_setOppositeCorners(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameRectangularProxy_SWIGUpcast")]
  public static extern IntPtr IFrameRectangularProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameRingProxy_getStartVerticalAngle")]
  public static extern double IFrameRingProxy_getStartVerticalAngle(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameRingProxy_getStopVerticalAngle")]
  public static extern double IFrameRingProxy_getStopVerticalAngle(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameRingProxy_setStartVerticalAngle")]
  public static extern void IFrameRingProxy_setStartVerticalAngle(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameRingProxy_setStopVerticalAngle")]
  public static extern void IFrameRingProxy_setStopVerticalAngle(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameRingProxy_SWIGUpcast")]
  public static extern IntPtr IFrameRingProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameVerticalLimitsProxy_getVerticalLimitMax")]
  public static extern double IFrameVerticalLimitsProxy_getVerticalLimitMax(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IFrameVerticalLimitsProxy_getVerticalLimitMin")]
  public static extern double IFrameVerticalLimitsProxy_getVerticalLimitMin(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IInstalledMemoryPropertyProxy_SWIGUpcast")]
  public static extern IntPtr IInstalledMemoryPropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IInternalBatteryProxy_SWIGUpcast")]
  public static extern IntPtr IInternalBatteryProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// C# long is always 64 bits, so the native value must be a 64-bit integer.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_ILongSensorProperty_getValue")]
  public static extern long ILongSensorProperty_getValue(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ILongSensorProperty_SWIGUpcast")]
  public static extern IntPtr ILongSensorProperty_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ILuminanceProxy_getOneByteLuminance")]
  public static extern IntPtr ILuminanceProxy_getOneByteLuminance(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IMagnetometerAlignmentProxy_getMagnetometerAlignment")]
  public static extern IntPtr IMagnetometerAlignmentProxy_getMagnetometerAlignment(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IMagnetometerAlignmentProxy_SWIGUpcast")]
  public static extern IntPtr IMagnetometerAlignmentProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IMagnetometerCalibrationProxy_getMagnetometerCalibration")]
  public static extern IntPtr IMagnetometerCalibrationProxy_getMagnetometerCalibration(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IMagnetometerCalibrationProxy_SWIGUpcast")]
  public static extern IntPtr IMagnetometerCalibrationProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// The managed array is pinned for the call. jarg3 gives the count the library reads.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IMessageReceivedListenerProxy_onMessageReceived")]
  public static extern void IMessageReceivedListenerProxy_onMessageReceived(HandleRef jarg1, byte[] jarg2, uint jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_IOneByteLuminanceProxy_getLuminance")]
  public static extern byte IOneByteLuminanceProxy_getLuminance(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IOneByteLuminanceProxy_SWIGUpcast")]
  public static extern IntPtr IOneByteLuminanceProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IPowerSourceProxy_getExternalPower")]
  public static extern IntPtr IPowerSourceProxy_getExternalPower(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IPowerSourceProxy_getInternalBattery")]
  public static extern IntPtr IPowerSourceProxy_getInternalBattery(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IPowerSourceProxy_getPowerSourceType")]
  public static extern int IPowerSourceProxy_getPowerSourceType(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IPowerSourceProxy_getRadioBattery")]
  public static extern IntPtr IPowerSourceProxy_getRadioBattery(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IPowerSourceVector_getitem")]
  public static extern IntPtr IPowerSourceVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IPowerSourceVector_size")]
  public static extern uint IPowerSourceVector_size(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IRadioBatteryProxy_SWIGUpcast")]
  public static extern IntPtr IRadioBatteryProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IRGBColorModelProxy_getBlue")]
  public static extern byte IRGBColorModelProxy_getBlue(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IRGBColorModelProxy_getGreen")]
  public static extern byte IRGBColorModelProxy_getGreen(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IRGBColorModelProxy_getRed")]
  public static extern byte IRGBColorModelProxy_getRed(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IRGBColorModelProxy_setBlue")]
  public static extern void IRGBColorModelProxy_setBlue(HandleRef jarg1, byte jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IRGBColorModelProxy_setGreen")]
  public static extern void IRGBColorModelProxy_setGreen(HandleRef jarg1, byte jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IRGBColorModelProxy_setRed")]
  public static extern void IRGBColorModelProxy_setRed(HandleRef jarg1, byte jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IRGBColorModelProxy_SWIGUpcast")]
  public static extern IntPtr IRGBColorModelProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorFirmwarePropertyProxy_SWIGUpcast")]
  public static extern IntPtr ISensorFirmwarePropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorFirmwareWarrantyDatePropertyProxy_SWIGUpcast")]
  public static extern IntPtr ISensorFirmwareWarrantyDatePropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorModelPropertyProxy_SWIGUpcast")]
  public static extern IntPtr ISensorModelPropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorNamePropertyProxy_SWIGUpcast")]
  public static extern IntPtr ISensorNamePropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorPropertyProxy_getInstalledMemoryProperty")]
  public static extern IntPtr ISensorPropertyProxy_getInstalledMemoryProperty(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorPropertyProxy_getSensorFirmwareProperty")]
  public static extern IntPtr ISensorPropertyProxy_getSensorFirmwareProperty(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorPropertyProxy_getSensorFirmwareWarrantyDateProperty")]
  public static extern IntPtr ISensorPropertyProxy_getSensorFirmwareWarrantyDateProperty(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorPropertyProxy_getSensorModelProperty")]
  public static extern IntPtr ISensorPropertyProxy_getSensorModelProperty(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorPropertyProxy_getSensorNameProperty")]
  public static extern IntPtr ISensorPropertyProxy_getSensorNameProperty(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorPropertyProxy_getSensorSerialNumberProperty")]
  public static extern IntPtr ISensorPropertyProxy_getSensorSerialNumberProperty(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorProxy_addConnectionStateChangedListener")]
  public static extern void ISensorProxy_addConnectionStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorProxy_cancelConnect")]
  public static extern void ISensorProxy_cancelConnect(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorProxy_connect")]
  public static extern void ISensorProxy_connect(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorProxy_createConnectionParameter")]
  public static extern IntPtr ISensorProxy_createConnectionParameter(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The two disconnect overloads are separate exports. The numeric suffix alone decides which one
  /// is called.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_ISensorProxy_disconnect__SWIG_0")]
  public static extern void ISensorProxy_disconnect__SWIG_0(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorProxy_disconnect__SWIG_1")]
  public static extern void ISensorProxy_disconnect__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorProxy_getConnectionState")]
  public static extern int ISensorProxy_getConnectionState(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorProxy_getInterface")]
  public static extern IntPtr ISensorProxy_getInterface(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorProxy_listSupportedConnectionParameterTypes")]
  public static extern IntPtr ISensorProxy_listSupportedConnectionParameterTypes(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorProxy_listSupportedConnectionTypes")]
  public static extern IntPtr ISensorProxy_listSupportedConnectionTypes(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorProxy_listSupportedDisconnectModes")]
  public static extern IntPtr ISensorProxy_listSupportedDisconnectModes(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorProxy_listSupportedInterfaces")]
  public static extern IntPtr ISensorProxy_listSupportedInterfaces(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorProxy_removeConnectionStateChangedListener")]
  public static extern void ISensorProxy_removeConnectionStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_ISensorSerialNumberPropertyProxy_SWIGUpcast")]
  public static extern IntPtr ISensorSerialNumberPropertyProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// As with the other director hooks, the delegate must stay referenced while the native object
  /// can call it.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_IStreamingStateChangedListenerProxy_director_connect")]
  public static extern void IStreamingStateChangedListenerProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy.DirectorCallbackDelegate jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IStreamingStateChangedListenerProxy_streamingStateChanged")]
  public static extern void IStreamingStateChangedListenerProxy_streamingStateChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_IStringSensorProperty_getValue")]
  public static extern string IStringSensorProperty_getValue(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_IStringSensorProperty_SWIGUpcast")]
  public static extern IntPtr IStringSensorProperty_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ISubscriptionProxy_getEnd")]
  public static extern long ISubscriptionProxy_getEnd(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ISubscriptionProxy_getOption")]
  public static extern string ISubscriptionProxy_getOption(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ISubscriptionProxy_getStart")]
  public static extern long ISubscriptionProxy_getStart(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ISubscriptionProxy_getSubscriptionType")]
  public static extern int ISubscriptionProxy_getSubscriptionType(HandleRef jarg1);

  /// <summary>
  /// Eleven delegates are bound by position. Keep this order aligned with the native side when
  /// callbacks are added.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_ITCPCommunicatorProxy_director_connect")]
  public static extern void ITCPCommunicatorProxy_director_connect(HandleRef jarg1, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.ConnectCallback jarg2, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.CancelConnectCallback jarg3, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.DisconnectCallback jarg4, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.AddStateListenerCallback jarg5, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.RemoveStateListenerCallback jarg6, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.GetStateCallback jarg7, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.PushMessageCallback jarg8, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.SetReceivedListenerCallback jarg9, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.NewMessageCallback jarg10, global::Brimeto.Brasatec.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.SetTargetCallback jarg11);

  [DllImport(LibraryName, EntryPoint="CSharp_ITCPCommunicatorProxy_setTarget")]
  public static extern bool ITCPCommunicatorProxy_setTarget(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_ITCPCommunicatorProxy_SWIGUpcast")]
  public static extern IntPtr ITCPCommunicatorProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ITiltCalibrationProxy_getTiltCalibration")]
  public static extern IntPtr ITiltCalibrationProxy_getTiltCalibration(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_ITiltCalibrationProxy_SWIGUpcast")]
  public static extern IntPtr ITiltCalibrationProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Each new_ returns a freshly created native object. Wrapping the same pointer twice as owner
  /// would delete it twice.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_BrasatecExceptionProxy__SWIG_0")]
  public static extern IntPtr new_BrasatecExceptionProxy__SWIG_0(string jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_new_BrasatecExceptionProxy__SWIG_1")]
  public static extern IntPtr new_BrasatecExceptionProxy__SWIG_1(string jarg1, string jarg2, int jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_new_BrasatecExceptionProxy__SWIG_2")]
  public static extern IntPtr new_BrasatecExceptionProxy__SWIG_2(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_new_BrasatecInterfaceTypeVector")]
  public static extern IntPtr new_BrasatecInterfaceTypeVector();

  [DllImport(LibraryName, EntryPoint="CSharp_new_CalibrationContainerVector")]
  public static extern IntPtr new_CalibrationContainerVector();

  [DllImport(LibraryName, EntryPoint="CSharp_new_CalibrationParameterTypeVector")]
  public static extern IntPtr new_CalibrationParameterTypeVector();

  [DllImport(LibraryName, EntryPoint="CSharp_new_CalibrationProgressProxy")]
  public static extern IntPtr new_CalibrationProgressProxy(int jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_new_CalibrationRequirementTypeVector")]
  public static extern IntPtr new_CalibrationRequirementTypeVector();

  [DllImport(LibraryName, EntryPoint="CSharp_new_CalibrationResultsEventProxy")]
  public static extern IntPtr new_CalibrationResultsEventProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_new_CalibrationStateChangedEventProxy")]
  public static extern IntPtr new_CalibrationStateChangedEventProxy(int jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_new_CalibrationStepChangedEventProxy")]
  public static extern IntPtr new_CalibrationStepChangedEventProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_new_CalibrationTypeEventProxy")]
  public static extern IntPtr new_CalibrationTypeEventProxy(int jarg1);

  /// <summary>
  /// The _SWIG_0 and _SWIG_1 suffixes pick the native constructor overload: here, the coordinate
  /// version or the copy from an existing point.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_new_Cartesian2DPointProxy__SWIG_0")]
  public static extern IntPtr new_Cartesian2DPointProxy__SWIG_0(double jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_new_Cartesian2DPointProxy__SWIG_1")]
  public static extern IntPtr new_Cartesian2DPointProxy__SWIG_1(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_new_Cartesian3DPointProxy__SWIG_0")]
  public static extern IntPtr new_Cartesian3DPointProxy__SWIG_0(double jarg1, double jarg2, double jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_new_Cartesian3DPointProxy__SWIG_1")]
  public static extern IntPtr new_Cartesian3DPointProxy__SWIG_1(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_new_ConnectionParameterTypeVector")]
  public static extern IntPtr new_ConnectionParameterTypeVector();

  [DllImport(LibraryName, EntryPoint="CSharp_new_ConnectionSettingsProxy__SWIG_0")]
  public static extern IntPtr new_ConnectionSettingsProxy__SWIG_0(int jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_new_ConnectionSettingsProxy__SWIG_1")]
  public static extern IntPtr new_ConnectionSettingsProxy__SWIG_1(int jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_new_ConnectionTypeVector")]
  public static extern IntPtr new_ConnectionTypeVector();

  [DllImport(LibraryName, EntryPoint="CSharp_new_I2DPointProxy")]
  public static extern IntPtr new_I2DPointProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_I3DPointProxy")]
  public static extern IntPtr new_I3DPointProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_IActiveCalibrationChangedListenerProxy")]
  public static extern IntPtr new_IActiveCalibrationChangedListenerProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_IApplicationLicenseProxy")]
  public static extern IntPtr new_IApplicationLicenseProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_ICalibrationParameterVector")]
  public static extern IntPtr new_ICalibrationParameterVector();

  [DllImport(LibraryName, EntryPoint="CSharp_new_ICalibrationProgressListenerProxy")]
  public static extern IntPtr new_ICalibrationProgressListenerProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_ICalibrationResultsListenerProxy")]
  public static extern IntPtr new_ICalibrationResultsListenerProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_ICalibrationResultVector")]
  public static extern IntPtr new_ICalibrationResultVector();

  [DllImport(LibraryName, EntryPoint="CSharp_new_ICalibrationStateChangedListenerProxy")]
  public static extern IntPtr new_ICalibrationStateChangedListenerProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_ICalibrationStepChangedListenerProxy")]
  public static extern IntPtr new_ICalibrationStepChangedListenerProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_IColorProxy")]
  public static extern IntPtr new_IColorProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_ICommunicatorProxy")]
  public static extern IntPtr new_ICommunicatorProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_IConnectionParameterVector")]
  public static extern IntPtr new_IConnectionParameterVector();

  [DllImport(LibraryName, EntryPoint="CSharp_new_IConnectionStateChangedListenerProxy")]
  public static extern IntPtr new_IConnectionStateChangedListenerProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_ICurrentPowerSourceChangedListenerProxy")]
  public static extern IntPtr new_ICurrentPowerSourceChangedListenerProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_ILuminanceProxy")]
  public static extern IntPtr new_ILuminanceProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_IPowerSourceVector")]
  public static extern IntPtr new_IPowerSourceVector();

  [DllImport(LibraryName, EntryPoint="CSharp_new_IStreamingStateChangedListenerProxy")]
  public static extern IntPtr new_IStreamingStateChangedListenerProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_ITCPCommunicatorProxy")]
  public static extern IntPtr new_ITCPCommunicatorProxy();

  [DllImport(LibraryName, EntryPoint="CSharp_new_OneByteLuminanceProxy")]
  public static extern IntPtr new_OneByteLuminanceProxy(byte jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_new_PowerSourceEventProxy")]
  public static extern IntPtr new_PowerSourceEventProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_new_RGBColorModelProxy")]
  public static extern IntPtr new_RGBColorModelProxy(byte jarg1, byte jarg2, byte jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_new_Spherical3DPointProxy")]
  public static extern IntPtr new_Spherical3DPointProxy(double jarg1, double jarg2, double jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_new_SphericalAnglesProxy__SWIG_0")]
  public static extern IntPtr new_SphericalAnglesProxy__SWIG_0(double jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_new_SphericalAnglesProxy__SWIG_1")]
  public static extern IntPtr new_SphericalAnglesProxy__SWIG_1();

  [DllImport(LibraryName, EntryPoint="CSharp_new_SphericalAnglesProxy__SWIG_2")]
  public static extern IntPtr new_SphericalAnglesProxy__SWIG_2(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_new_StartupModeVector")]
  public static extern IntPtr new_StartupModeVector();

  [DllImport(LibraryName, EntryPoint="CSharp_OneByteLuminanceProxy_getLuminance")]
  public static extern byte OneByteLuminanceProxy_getLuminance(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_OneByteLuminanceProxy_setLuminance")]
  public static extern void OneByteLuminanceProxy_setLuminance(HandleRef jarg1, byte jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_OneByteLuminanceProxy_SWIGUpcast")]
  public static extern IntPtr OneByteLuminanceProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_PowerSourceEventProxy_getPowerSource")]
  public static extern IntPtr PowerSourceEventProxy_getPowerSource(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_RGBColorModelProxy_getBlue")]
  public static extern byte RGBColorModelProxy_getBlue(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_RGBColorModelProxy_getGreen")]
  public static extern byte RGBColorModelProxy_getGreen(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_RGBColorModelProxy_getRed")]
  public static extern byte RGBColorModelProxy_getRed(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_RGBColorModelProxy_setBlue")]
  public static extern void RGBColorModelProxy_setBlue(HandleRef jarg1, byte jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_RGBColorModelProxy_setGreen")]
  public static extern void RGBColorModelProxy_setGreen(HandleRef jarg1, byte jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_RGBColorModelProxy_setRed")]
  public static extern void RGBColorModelProxy_setRed(HandleRef jarg1, byte jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_RGBColorModelProxy_SWIGUpcast")]
  public static extern IntPtr RGBColorModelProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_Spherical3DPointProxy_getHorizontalAngle")]
  public static extern double Spherical3DPointProxy_getHorizontalAngle(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_Spherical3DPointProxy_getSlopeDistance")]
  public static extern double Spherical3DPointProxy_getSlopeDistance(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_Spherical3DPointProxy_getVerticalAngle")]
  public static extern double Spherical3DPointProxy_getVerticalAngle(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_Spherical3DPointProxy_setHorizontalAngle")]
  public static extern void Spherical3DPointProxy_setHorizontalAngle(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_Spherical3DPointProxy_setSlopeDistance")]
  public static extern void Spherical3DPointProxy_setSlopeDistance(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_Spherical3DPointProxy_setVerticalAngle")]
  public static extern void Spherical3DPointProxy_setVerticalAngle(HandleRef jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_Spherical3DPointProxy_SWIGUpcast")]
  public static extern IntPtr Spherical3DPointProxy_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Changes the native object in place. Nothing is returned.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_SphericalAnglesProxy_add")]
  public static extern void SphericalAnglesProxy_add(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport(LibraryName, EntryPoint="CSharp_SphericalAnglesProxy_getHorizontalAngle")]
  public static extern double SphericalAnglesProxy_getHorizontalAngle(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_SphericalAnglesProxy_getVerticalAngle")]
  public static extern double SphericalAnglesProxy_getVerticalAngle(HandleRef jarg1);

  /// <summary>
  /// After invalidate, isValid is the way to tell that the stored angles should not be used.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_SphericalAnglesProxy_invalidate")]
  public static extern void SphericalAnglesProxy_invalidate(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_SphericalAnglesProxy_isValid")]
  public static extern bool SphericalAnglesProxy_isValid(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_StartupModeVector_getitem")]
  public static extern int StartupModeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_StartupModeVector_size")]
  public static extern uint StartupModeVector_size(HandleRef jarg1);

  /// <summary>
  /// The int is cast directly to SubscriptionTypeProxy, so the enum's order must match the
  /// library's numbering.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_SubscriptionTypeVector_getitem")]
  public static extern int SubscriptionTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_SubscriptionTypeVector_size")]
  public static extern uint SubscriptionTypeVector_size(HandleRef jarg1);
  [DllImport(LibraryName, EntryPoint="CSharp_delete_TimeEstimateProxy")]
  public static extern void delete_TimeEstimateProxy(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_HaVaAnglesProxy_getHorizontalAngle")]
  public static extern double HaVaAnglesProxy_getHorizontalAngle(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_HaVaAnglesProxy_getVerticalAngle")]
  public static extern double HaVaAnglesProxy_getVerticalAngle(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_HaVaAnglesVector_Add")]
  public static extern void HaVaAnglesVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_new_HaVaAnglesProxy")]
  public static extern IntPtr new_HaVaAnglesProxy(double jarg1, double jarg2);

  [DllImport(LibraryName, EntryPoint="CSharp_new_HaVaAnglesVector")]
  public static extern IntPtr new_HaVaAnglesVector();

  /// <summary>
  /// The result is cast to StreamingStateProxy. A value beyond Stopping (3) would still cast, to an
  /// unnamed member.
  /// </summary>
  [DllImport(LibraryName, EntryPoint="CSharp_StreamingStateChangedEventProxy_getStreamingState")]
  public static extern int StreamingStateChangedEventProxy_getStreamingState(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_TimeEstimateProxy_getPredictedDuration")]
  public static extern double TimeEstimateProxy_getPredictedDuration(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_TimeEstimateProxy_getTimeElapsed")]
  public static extern double TimeEstimateProxy_getTimeElapsed(HandleRef jarg1);

  [DllImport(LibraryName, EntryPoint="CSharp_TimeEstimateProxy_getTimeRemaining")]
  public static extern double TimeEstimateProxy_getTimeRemaining(HandleRef jarg1);
}

}
