using System;
using System.Collections.Generic;
using System.Threading;

namespace Brimeto.Brasatec
{
    /// <summary>
    /// Runs queued work items one after the other on a background thread of its own, raising
    /// <see cref="DoWork"/> for each; what a handler throws is passed to <see cref="WorkException"/>.
    /// This keeps event sources (for example a native callback thread) apart from the handlers.
    /// </summary>
    /// <typeparam name="T">The type of the work items.</typeparam>
    public class ProcessingQueue<T>
    {
        private readonly object syncRoot = new object();
        private readonly Queue<T> workItems = new Queue<T>();
        private bool isWorking;
        private bool isStopped;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessingQueue{T}"/> class and starts its
        /// thread.
        /// </summary>
        public ProcessingQueue()
        {
            new Thread(this.Run) { IsBackground = true, Name = "ProcessingQueue" }.Start();
        }

        /// <summary>
        /// Occurs on the queue's thread for each work item, in the order they were queued.
        /// </summary>
        public event EventHandler<ProcessingQueueEventArgs<T>> DoWork;

        /// <summary>
        /// Occurs on the queue's thread when a <see cref="DoWork"/> handler threw.
        /// </summary>
        public event EventHandler<ProcessingQueueExceptionEventArgs<T>> WorkException;

        /// <summary>
        /// Gets or sets how many items may wait; when a new item would exceed it, the oldest
        /// waiting item is dropped. 0, the default, means no limit.
        /// </summary>
        public int MaxQueueSize { get; set; }

        /// <summary>
        /// Queues a work item. Items queued after <see cref="Stop"/> are dropped.
        /// </summary>
        public void QueueForWork(T work)
        {
            lock (this.syncRoot)
            {
                if (this.isStopped)
                {
                    return;
                }

                while (this.MaxQueueSize > 0 && this.workItems.Count >= this.MaxQueueSize)
                {
                    this.workItems.Dequeue();
                }

                this.workItems.Enqueue(work);
                Monitor.PulseAll(this.syncRoot);
            }
        }

        /// <summary>
        /// Drops the items that wait; the item being worked on is finished.
        /// </summary>
        public void ClearWorkItems()
        {
            lock (this.syncRoot)
            {
                this.workItems.Clear();
                Monitor.PulseAll(this.syncRoot);
            }
        }

        /// <summary>
        /// Blocks until no item waits and none is being worked on. Returns false when the queue
        /// was stopped instead.
        /// </summary>
        public bool WaitForIdle()
        {
            lock (this.syncRoot)
            {
                while (!this.isStopped && (this.isWorking || this.workItems.Count > 0))
                {
                    Monitor.Wait(this.syncRoot);
                }

                return !this.isStopped;
            }
        }

        /// <summary>
        /// Stops the queue: waiting items are dropped and the thread ends after the current item.
        /// </summary>
        public void Stop()
        {
            lock (this.syncRoot)
            {
                this.isStopped = true;
                this.workItems.Clear();
                Monitor.PulseAll(this.syncRoot);
            }
        }

        private void Run()
        {
            while (true)
            {
                T work;
                lock (this.syncRoot)
                {
                    this.isWorking = false;
                    Monitor.PulseAll(this.syncRoot);
                    while (!this.isStopped && this.workItems.Count == 0)
                    {
                        Monitor.Wait(this.syncRoot);
                    }

                    if (this.isStopped)
                    {
                        return;
                    }

                    work = this.workItems.Dequeue();
                    this.isWorking = true;
                }

                try
                {
                    this.DoWork?.Invoke(this, new ProcessingQueueEventArgs<T>(work));
                }
                catch (Exception exception)
                {
                    this.WorkException?.Invoke(this, new ProcessingQueueExceptionEventArgs<T>(work, exception));
                }
            }
        }
    }
}
