/*
 * Connects managed code to the native driver management library. It imports two entry points and,
 * before either is first used, registers managed callbacks that native code calls to report errors
 * and to pass strings. The outer static constructor creates one ExceptionCallbacks and one
 * StringCallbacks instance, which runs their static constructors and so performs the
 * registrations. Each native error handler builds the matching .NET exception and parks it in
 * PendingExceptionStore for the calling thread, where it stays until TakePendingException removes
 * it.
 */
using System;
using System.Runtime.InteropServices;

namespace App.Sensing
{
  /// <summary>Entry points of the native driver management library</summary>
  internal class NativeDriverManager
  {
    protected static ExceptionCallbacks Exceptions;
    protected static StringCallbacks StringHandlers;

    /// <summary>
    /// Every import here, including those in the nested classes, binds to this single native
    /// library.
    /// </summary>
    private const string LibraryName = "Brimeto.Brasatec.CSWrapped.Common.dll";

    [DllImport(LibraryName, EntryPoint = "CSharp_getDriverManagerInstance")]
    public static extern IntPtr GetDriverManagerInstance();

    [DllImport(LibraryName, EntryPoint = "CSharp_getBrasatecVersion")]
    public static extern string GetBrasatecVersion();

    /// <summary>
    /// This runs before the first use of any static member of the class, including the two imports,
    /// so the native side already has its handlers when it is first called.
    /// </summary>
    static NativeDriverManager()
    {
      // Creating this instance is what runs ExceptionCallbacks' static constructor and thus
      // registers the error handlers.
      Exceptions = new ExceptionCallbacks();
      StringHandlers = new StringCallbacks();
    }

    /// <summary>Registers the handlers which turn native errors into managed exceptions</summary>
    protected class ExceptionCallbacks
    {
      /// <summary>
      /// Native code picks the exception type by choosing which registered handler to call, and
      /// passes only the error text.
      /// </summary>
      public delegate void ExceptionHandler(string message);
      public delegate void ArgumentExceptionHandler(string message, string paramName);

      /// <summary>
      /// These delegates are held in static fields so they stay reachable as long as native code
      /// keeps the function pointers made from them. Without these references the garbage collector
      /// could free them, and a later native error report would call into a collected delegate.
      /// </summary>
      private static ExceptionHandler _applicationHandler;
      private static ExceptionHandler _arithmeticHandler;
      private static ExceptionHandler _divideByZeroHandler;
      private static ExceptionHandler _indexOutOfRangeHandler;
      private static ExceptionHandler _invalidCastHandler;
      private static ExceptionHandler _invalidOperationHandler;
      private static ExceptionHandler _ioHandler;
      private static ExceptionHandler _nullReferenceHandler;
      private static ExceptionHandler _outOfMemoryHandler;
      private static ExceptionHandler _overflowHandler;
      private static ExceptionHandler _systemHandler;
      private static ArgumentExceptionHandler _argumentHandler;
      private static ArgumentExceptionHandler _argumentNullHandler;
      private static ArgumentExceptionHandler _argumentOutOfRangeHandler;

      /// <summary>
      /// The argument order must match the native function's parameter order, because each handler
      /// is bound by position.
      /// </summary>
      [DllImport(LibraryName, EntryPoint = "SWIGRegisterExceptionCallbacks_TorvaDorDriverManagement")]
      public static extern void RegisterExceptionCallbacks(ExceptionHandler applicationHandler,
                                                           ExceptionHandler arithmeticHandler,
                                                           ExceptionHandler divideByZeroHandler,
                                                           ExceptionHandler indexOutOfRangeHandler,
                                                           ExceptionHandler invalidCastHandler,
                                                           ExceptionHandler invalidOperationHandler,
                                                           ExceptionHandler ioHandler,
                                                           ExceptionHandler nullReferenceHandler,
                                                           ExceptionHandler outOfMemoryHandler,
                                                           ExceptionHandler overflowHandler,
                                                           ExceptionHandler systemHandler);

      [DllImport(LibraryName, EntryPoint = "SWIGRegisterExceptionArgumentCallbacks_TorvaDorDriverManagement")]
      public static extern void RegisterExceptionArgumentCallbacks(ArgumentExceptionHandler argumentHandler,
                                                                   ArgumentExceptionHandler argumentNullHandler,
                                                                   ArgumentExceptionHandler argumentOutOfRangeHandler);

      /// <summary>
      /// Each handler takes any exception already pending on this thread and nests it as the inner
      /// exception. Two native errors in a row therefore become one chain instead of tripping the
      /// check in SetPendingException.
      /// </summary>
      private static void SetPendingApplicationException(string message)
      {
        PendingExceptionStore.SetPendingException(new ApplicationException(message, PendingExceptionStore.TakePendingException()));
      }

      private static void SetPendingArithmeticException(string message)
      {
        PendingExceptionStore.SetPendingException(new ArithmeticException(message, PendingExceptionStore.TakePendingException()));
      }

      private static void SetPendingDivideByZeroException(string message)
      {
        PendingExceptionStore.SetPendingException(new DivideByZeroException(message, PendingExceptionStore.TakePendingException()));
      }

      private static void SetPendingIndexOutOfRangeException(string message)
      {
        PendingExceptionStore.SetPendingException(new IndexOutOfRangeException(message, PendingExceptionStore.TakePendingException()));
      }

      private static void SetPendingInvalidCastException(string message)
      {
        PendingExceptionStore.SetPendingException(new InvalidCastException(message, PendingExceptionStore.TakePendingException()));
      }

      private static void SetPendingInvalidOperationException(string message)
      {
        PendingExceptionStore.SetPendingException(new InvalidOperationException(message, PendingExceptionStore.TakePendingException()));
      }

      private static void SetPendingIOException(string message)
      {
        PendingExceptionStore.SetPendingException(new System.IO.IOException(message, PendingExceptionStore.TakePendingException()));
      }

      private static void SetPendingNullReferenceException(string message)
      {
        PendingExceptionStore.SetPendingException(new NullReferenceException(message, PendingExceptionStore.TakePendingException()));
      }

      private static void SetPendingOutOfMemoryException(string message)
      {
        PendingExceptionStore.SetPendingException(new OutOfMemoryException(message, PendingExceptionStore.TakePendingException()));
      }

      private static void SetPendingOverflowException(string message)
      {
        PendingExceptionStore.SetPendingException(new OverflowException(message, PendingExceptionStore.TakePendingException()));
      }

      private static void SetPendingSystemException(string message)
      {
        PendingExceptionStore.SetPendingException(new SystemException(message, PendingExceptionStore.TakePendingException()));
      }

      private static void SetPendingArgumentException(string message, string paramName)
      {
        PendingExceptionStore.SetPendingException(new ArgumentException(message, paramName, PendingExceptionStore.TakePendingException()));
      }

      private static void SetPendingArgumentNullException(string message, string paramName)
      {
        // ArgumentNullException has no constructor that takes both a parameter name and an inner
        // exception. The earlier error's message is appended to the text instead: for example,
        // "value" with a pending "read failed" becomes "value Inner Exception: read failed".
        Exception innerException = PendingExceptionStore.TakePendingException();
        if (innerException != null)
        {
          message = message + " Inner Exception: " + innerException.Message;
        }
        // ArgumentNullException takes the parameter name first and the message second.
        PendingExceptionStore.SetPendingException(new ArgumentNullException(paramName, message));
      }

      /// <summary>
      /// This follows the same pattern as the null handler: the inner message is folded into the
      /// text, and the constructor again takes the parameter name before the message.
      /// </summary>
      private static void SetPendingArgumentOutOfRangeException(string message, string paramName)
      {
        Exception innerException = PendingExceptionStore.TakePendingException();
        if (innerException != null)
        {
          message = message + " Inner Exception: " + innerException.Message;
        }
        PendingExceptionStore.SetPendingException(new ArgumentOutOfRangeException(paramName, message));
      }

      /// <summary>
      /// This builds one delegate per handler and registers them all with native code. It is run
      /// once, triggered by the instance created in NativeDriverManager's static constructor.
      /// </summary>
      static ExceptionCallbacks()
      {
        _applicationHandler = new ExceptionHandler(SetPendingApplicationException);
        _arithmeticHandler = new ExceptionHandler(SetPendingArithmeticException);
        _divideByZeroHandler = new ExceptionHandler(SetPendingDivideByZeroException);
        _indexOutOfRangeHandler = new ExceptionHandler(SetPendingIndexOutOfRangeException);
        _invalidCastHandler = new ExceptionHandler(SetPendingInvalidCastException);
        _invalidOperationHandler = new ExceptionHandler(SetPendingInvalidOperationException);
        _ioHandler = new ExceptionHandler(SetPendingIOException);
        _nullReferenceHandler = new ExceptionHandler(SetPendingNullReferenceException);
        _outOfMemoryHandler = new ExceptionHandler(SetPendingOutOfMemoryException);
        _overflowHandler = new ExceptionHandler(SetPendingOverflowException);
        _systemHandler = new ExceptionHandler(SetPendingSystemException);
        _argumentHandler = new ArgumentExceptionHandler(SetPendingArgumentException);
        _argumentNullHandler = new ArgumentExceptionHandler(SetPendingArgumentNullException);
        _argumentOutOfRangeHandler = new ArgumentExceptionHandler(SetPendingArgumentOutOfRangeException);

        RegisterExceptionCallbacks(_applicationHandler, _arithmeticHandler, _divideByZeroHandler,
                                   _indexOutOfRangeHandler, _invalidCastHandler, _invalidOperationHandler,
                                   _ioHandler, _nullReferenceHandler, _outOfMemoryHandler,
                                   _overflowHandler, _systemHandler);
        RegisterExceptionArgumentCallbacks(_argumentHandler, _argumentNullHandler, _argumentOutOfRangeHandler);
      }
    }

    /// <summary>Holds an exception raised by native code until managed code takes it</summary>
    public class PendingExceptionStore
    {
      /// <summary>
      /// This field is per thread, so an error parked by one thread cannot be taken by another.
      /// </summary>
      [ThreadStatic]
      private static Exception _pendingException;
      /// <summary>
      /// This count is shared across threads and changed only under the lock. It counts exceptions
      /// that have been set but not yet taken on any thread.
      /// </summary>
      private static int _pendingCount;

      /// <summary>
      /// Returns true only when the shared count is above zero and the calling thread itself holds
      /// an exception; with a count of 0 it returns false without reading the thread-local field.
      /// </summary>
      public static bool IsIdle
      {
        get
        {
          bool pending = false;
          if (_pendingCount > 0)
          {
            if (_pendingException != null)
            {
              pending = true;
            }
          }
          return pending;
        }
      }

      public static void SetPendingException(Exception exception)
      {
        // A second exception set on the same thread before the first is taken is raised at once as
        // an ApplicationException. The message contains the first exception's text, and the new
        // one becomes its inner exception.
        if (_pendingException != null)
        {
          throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + _pendingException.ToString() + ")", exception);
        }
        _pendingException = exception;
        // Locking on NativeDriverManager's type object serializes the counter updates across
        // threads.
        lock (typeof(NativeDriverManager))
        {
          _pendingCount++;
        }
      }

      /// <summary>
      /// Returns null when nothing is pending. Otherwise it clears this thread's slot and
      /// decrements the shared count, so an immediate second call returns null.
      /// </summary>
      public static Exception TakePendingException()
      {
        Exception exception = null;
        // When no thread has anything pending, the count check skips the thread-local read.
        if (_pendingCount > 0)
        {
          if (_pendingException != null)
          {
            exception = _pendingException;
            _pendingException = null;
            lock (typeof(NativeDriverManager))
            {
              _pendingCount--;
            }
          }
        }
        return exception;
      }
    }

    /// <summary>Registers the handler which passes strings from native code</summary>
    protected class StringCallbacks
    {
      public delegate string StringCallback(string message);

      private static StringCallback _stringDelegate;

      [DllImport(LibraryName, EntryPoint = "SWIGRegisterStringCallback_TorvaDorDriverManagement")]
      public static extern void RegisterStringCallback(StringCallback stringDelegate);

      /// <summary>
      /// The argument is returned unchanged. Interop marshalling has already turned the native text
      /// into a managed string on entry, and it marshals the return value back for the native
      /// caller.
      /// </summary>
      private static string CreateString(string text)
      {
        return text;
      }

      /// <summary>
      /// This runs when NativeDriverManager's static constructor creates the instance. The delegate
      /// is kept in a static field for the same reachability reason as the exception handlers.
      /// </summary>
      static StringCallbacks()
      {
        _stringDelegate = new StringCallback(CreateString);
        RegisterStringCallback(_stringDelegate);
      }
    }
  }
}
