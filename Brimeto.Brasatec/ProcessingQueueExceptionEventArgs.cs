using System;

namespace Brimeto.Brasatec
{
    /// <summary>
    /// Event data of <see cref="ProcessingQueue{T}.WorkException"/>.
    /// </summary>
    /// <typeparam name="T">The type of the work items.</typeparam>
    public class ProcessingQueueExceptionEventArgs<T> : ProcessingQueueEventArgs<T>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessingQueueExceptionEventArgs{T}"/> class.
        /// </summary>
        /// <param name="work">The work item.</param>
        /// <param name="exception">What the handler threw.</param>
        public ProcessingQueueExceptionEventArgs(T work, Exception exception)
            : base(work)
        {
            this.Exception = exception;
        }

        /// <summary>
        /// Gets what the handler threw.
        /// </summary>
        public Exception Exception { get; private set; }
    }
}
