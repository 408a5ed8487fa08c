using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using AsyncPrimitives;

namespace Brimeto.Brasatec.DriverCommon
{
    /// <summary>
    /// A logging class that enables frequent, small disk operations from a sub-thread so disk access does not
    /// become a performance bottleneck.
    ///
    /// This nature of this implementation will make log entries appear out of order if the same log is
    /// used from two different threads. For a single logger used in a single thread, it is guaranteed
    /// that log entries appear in chronological order.
    ///
    /// A logger that does not exist on disk silently does not log anything. This allows easy disabling
    /// of user sensor logging.
    /// </summary>
    public class Logger : IDisposable
    {
        /// <summary>
        /// Null when the log folder is missing. In that case m_LogQueue is also null and no thread
        /// is started.
        /// </summary>
        private string m_LogFilePath;
        private static readonly IDeviceStdLog StaticLogger = null;
        private BlockingCollection<string> m_LogQueue;

        /// <summary>
        /// The timestamp in the name has one-second resolution. Two loggers for the same sensor
        /// created within the same second write to the same file.
        /// </summary>
        public Logger(string sensorName)
        {
            const string logFolderPath = BrasatecCommonConstants.LogFolderPath;
            string logFileName = $"BRASATEC-{sensorName}-{DateTime.Now:yyyy-MM-dd-HH.mm.ss}.log";

            m_LogQueue = null;

            // A missing folder disables this logger entirely. Every later call is then a no-op for
            // the file.
            if (!Directory.Exists(logFolderPath))
                return;

            m_LogQueue = new BlockingCollection<string>(new ConcurrentQueue<string>());

            m_LogFilePath = Path.Combine(logFolderPath, logFileName);

            // This is a foreground thread, so it keeps the process alive until Dispose completes
            // adding and the queue drains.
            new Thread(LogWriterThread).Start();

            Info("Log", $"Log file created for {sensorName}");
        }

        private void Log(Stage type, string tag, string message)
        {
            var log = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {type}| {tag}| {message}{Environment.NewLine}";
            // Entries added after Dispose are dropped instead of throwing. The timestamp is taken
            // here, when the entry is added, not when it is written.
            if (m_LogQueue?.IsAddingCompleted == false)
                m_LogQueue.Add(log);
        }

        public void Error(string tag, string format, params object[] args)
        {
            var message = string.Format(format, args);
            Log(Stage.First, tag, message);
            StaticLogger?.WriteError(tag, message);
        }

        public void Error(string tag, Exception exception, string format, params object[] args)
        {
            var message = $"Exception:{string.Format(format, args)}{Environment.NewLine}{exception.Message}{Environment.NewLine}{exception.StackTrace}";

            Log(Stage.First, tag, message);
            StaticLogger?.WriteError(tag, message);
        }

        /// <summary>
        /// A general logging method that accepts a single string log message or a string format with multiple arguements
        /// (see string.Format(string, params object[]))
        /// </summary>
        /// <param name="format"></param>
        /// <param name="args"></param>
        public void Info(string tag, string format, params object[] args)
        {
            var message = string.Format(format, args);
            Log(Stage.Fourth, tag, message);
            StaticLogger?.WriteInfo(tag, message);
        }

        /// <summary>
        /// Intentionally writes nothing, either to the file or to StaticLogger.
        /// </summary>
        public void Debug(string tag, string format, params object[] args)
        {
            //Avoid logging super verbose Debug log messages to windows driver file
            // --> Provided for temporary code compatibilty with our mobile implementation of common. 
        }

        public void Warn(string tag, string format, params object[] args)
        {
            var message = string.Format(format, args);
            Log(Stage.Second, tag, message);
            StaticLogger?.WriteWarning(tag, message);
        }

        /// <summary>
        /// Nothing is flushed here. The writer thread keeps writing queued entries after Dispose
        /// returns.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;

            if (m_LogQueue != null)
            {
                m_LogQueue.CompleteAdding();
            }

            m_LogQueue = null;
        }

        private void LogWriterThread()
        {
            // The queue is copied to a local because Dispose sets the field to null while this
            // thread still drains it.
            var logQueue = m_LogQueue;
            if (logQueue == null)
                return;

            while (!logQueue.IsCompleted)
            {
                try
                {
                    var entry = logQueue.Take();
                    try
                    {
                        // The file is opened and closed for each entry, so a write failure loses
                        // only that entry and the loop goes on.
                        using (var filestream = File.AppendText(m_LogFilePath))
                        {
                            filestream.Write(entry);
                        }
                    }
                    catch (Exception e)
                    {
                        var exception = $"Exception:{"Accessing Log File"}{Environment.NewLine}{e.Message}{Environment.NewLine}{e.StackTrace}";
                        StaticLogger?.WriteError("Log", exception);
                    }
                }
                catch (Exception e)
                {
                    // Once adding is complete and the queue is empty, Take throws, and that is the
                    // normal way the loop ends. Only exceptions thrown before that point are
                    // reported.
                    if (!logQueue.IsCompleted)
                    {
                        var exception = $"Exception:{"Accessing Log Queue"}{Environment.NewLine}{e.Message}{Environment.NewLine}{e.StackTrace}";
                        StaticLogger?.WriteError("Log", exception);
                    }
                }
            }
        }
    }
}
