using System;

namespace Brimeto.Brasatec
{
    /// <summary>
    /// Event data of <see cref="ProcessingQueue{T}.DoWork"/>.
    /// </summary>
    /// <typeparam name="T">The type of the work items.</typeparam>
    public class ProcessingQueueEventArgs<T> : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessingQueueEventArgs{T}"/> class.
        /// </summary>
        /// <param name="work">The work item.</param>
        public ProcessingQueueEventArgs(T work)
        {
            this.Work = work;
        }

        /// <summary>
        /// Gets the work item.
        /// </summary>
        public T Work { get; private set; }
    }
}
