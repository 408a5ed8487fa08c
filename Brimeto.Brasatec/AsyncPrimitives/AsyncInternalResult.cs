/*
 * Implements IAsyncResult for work that finishes on another thread. A worker calls Complete once,
 * with either an exception or a typed result. A waiter calls WaitForCompletion or GetResult, which
 * blocks on a lazily created ManualResetEvent and then rethrows any stored exception. Completion
 * state is one integer changed with Interlocked.Exchange, so a second Complete throws. The
 * optional callback runs on the completing thread after the event is set.
 */
using System;
using System.Threading;

namespace AsyncPrimitives
{
    internal class AsyncResult<T> : AsyncResultBase
    {
        public AsyncResult(AsyncCallback aCallback, Object aState)
            : base(aCallback, aState)
        {
        }

        public void Complete(T result, bool completedSynchronously)
        {
            // Result is stored before the base Complete changes the state, so a waiter released by
            // the event reads a value that is already written.
            Result = result;
            Complete(null, completedSynchronously);
        }

        private T Result { get; set; }

        public T GetResult()
        {
            // Throws the stored exception when the operation failed, so Result is returned only on
            // success.
            WaitForCompletion();
            return Result;
        }
    }

    internal class AsyncResultBase : IAsyncResult
    {
        private const Int32 PENDING = 0;
        private const Int32 COMPLETED_SYNCHRONOUSLY = 1;
        private const Int32 COMPLETED_ASYNCHRONOUSLY = 2;

        private readonly AsyncCallback m_AsyncCallback;
        private readonly Object m_AsyncState;

        private Int32 m_CompletedState = 0; //PENDING

        private ManualResetEvent m_AsyncWaitHandle;
        private Exception m_Exception;

        public AsyncResultBase(AsyncCallback aCallback, Object aState)
        {
            m_AsyncCallback = aCallback;
            m_AsyncState = aState;
        }

        public Object AsyncState
        {
            get { return m_AsyncState; }
        }

        public WaitHandle AsyncWaitHandle
        {
            get
            {
                if (m_AsyncWaitHandle == null)
                {
                    bool done = IsCompleted;
                    ManualResetEvent mre = new ManualResetEvent(done);
                    // Only the first thread to publish its event keeps it; a thread that loses the
                    // race closes its own copy.
                    if (Interlocked.CompareExchange<ManualResetEvent>(ref m_AsyncWaitHandle, mre, null) != null)
                        mre.Close();
                    else
                    {
                        // Covers a Complete that ran between the IsCompleted read and the
                        // publication: that Complete found no event to set, so the new unsignalled
                        // event is set here.
                        if (!done && IsCompleted)
                            m_AsyncWaitHandle.Set();
                    }
                }

                return m_AsyncWaitHandle;
            }
        }

        public bool CompletedSynchronously
        {
            get { return Thread.VolatileRead(ref m_CompletedState) == COMPLETED_SYNCHRONOUSLY; }
        }

        public bool IsCompleted
        {
            get { return Thread.VolatileRead(ref m_CompletedState) != PENDING; }
        }

        public void Complete(Exception exception, bool completedSynchronously)
        {
            // Passing null for exception means no error occurred.
            // This is the common case
            m_Exception = exception;

            // Exchange returns the previous state, so only the first call finds PENDING and every
            // later call throws.
            if (Interlocked.Exchange(ref m_CompletedState,
                 completedSynchronously ? COMPLETED_SYNCHRONOUSLY : COMPLETED_ASYNCHRONOUSLY) != PENDING)
                throw new InvalidOperationException("You can set a result only once");

            // If the event exists, set it
            if (m_AsyncWaitHandle != null)
                m_AsyncWaitHandle.Set();

            // If the callback method is not null, invoke it
            if (m_AsyncCallback != null)
                m_AsyncCallback(this);
        }

        /// <summary>
        /// Used internally. Waits till completion
        /// </summary>
        public void WaitForCompletion()
        {
            // Wait until operation has completed 
            if (!IsCompleted)
            {
                // Wait on event
                AsyncWaitHandle.WaitOne();

                // Close the event wait handle
                AsyncWaitHandle.Close();
                m_AsyncWaitHandle = null;
            }

            // Operation is done: if an exception occured, throw it
            if (m_Exception != null)
                throw m_Exception;
        }
    }
}
