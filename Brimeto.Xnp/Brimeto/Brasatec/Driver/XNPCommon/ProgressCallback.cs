using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Driver.XNPCommon
{
    /// <summary>
    /// Progress callback class for bulk file transfer.
    /// </summary>

    internal class ProgressCallback
    {

        /// <summary>
        /// Gets a value indicating whether this instance is cancelation requested.
        /// </summary>
        /// <value><c>true</c> if this instance is cancelation requested; otherwise, <c>false</c>.</value>
        public bool IsCancelationRequested { get; private set; }


        /// <summary>
        /// Checks whether cancellation has been requested and throws a OperationCanceledException in such case.
        /// </summary>
        /// <exception cref="OperationCanceledException">Thrown when cancellation has been requested.</exception>
        public void ThrowIfCanceled()
        {
            // The check is cooperative. Transfer code has to call it between steps for a cancel to
            // take effect.
            if (IsCancelationRequested)
            {
                throw new OperationCanceledException("Connection has been canceled.");
            }
        }

        /// <summary>
        /// Resets this instance.
        /// </summary>
        public void Reset()
        {
            // Only the flag is cleared. Registered delegates stay in place and will run again on
            // the next cancel.
            IsCancelationRequested = false;
        }

        /// <summary>
        /// Requests the cancelation.
        /// </summary>
        public void RequestCancelation()
        {
            // The flag is set before the delegates run, so code polling ThrowIfCanceled sees the
            // cancel even while the delegates are still working.
            IsCancelationRequested = true;
            // The delegates run while the lock is held. A delegate that adds or removes a delegate
            // from another thread will block, and one that changes the list on this thread will
            // break the foreach.
            lock (AddCancelDelegateLock)
            {
                foreach (var action in cancelDelegates)
                {                    
                        // If a delegate throws, the delegates after it in the list do not run.
                        action();
                }
            }
        }

        /// <summary>
        /// Adds a delegate to be executed to cancel activities.
        /// </summary>
        /// <param name="action"></param>
        public void AddCancelDelegate(Action action)
        {
            // All three methods share one lock so that changes to the list never overlap with its
            // enumeration.
            lock (AddCancelDelegateLock)
            {
               cancelDelegates.Add(action);
            }
        }
        /// <summary>
        /// Removes the cancel delegate.
        /// </summary>
        /// <param name="action">The action.</param>
        public void RemoveCancelDelegate(Action action)
        {
            lock (AddCancelDelegateLock)
            {
                // This removes the first equal delegate only, so a delegate added twice must also
                // be removed twice.
                cancelDelegates.Remove(action);
            }
        }

        private readonly List<Action> cancelDelegates = new List<Action>();

        /// <summary>
        /// Lock resource for AddCancelDelegate
        /// </summary>
        private readonly object AddCancelDelegateLock = new object();


    }
}
