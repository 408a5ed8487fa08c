/*
 * Runs a delegate on a thread-pool thread in the Begin/End pattern. Each BeginMethod overload
 * checks the delegate and creates a completion object. It then queues a work item that calls the
 * delegate with the captured arguments, completes the object with the caught exception or the
 * result, and returns at once. Action overloads use AsyncResultBase; Func overloads use
 * AsyncResult<TResult> so the value can be read back. EndMethod blocks until completion and
 * rethrows any exception the delegate raised, so the failure surfaces on the caller's thread.
 */
using System;
using System.Threading;
using AsyncPrimitives;

namespace Brimeto.Brasatec.DriverCommon
{
    public static class AsyncHelper
    {
        /// <summary>
        /// The delegate is checked before anything is queued, so a null delegate throws on the
        /// caller's thread rather than inside the work item; callback and state may be null and are
        /// only passed through.
        /// </summary>
        public static IAsyncResult BeginMethod(Action method, AsyncCallback callback, Object state)
        {
            if (method == null)
                throw new ArgumentNullException("Method");

            AsyncResultBase asyncResult = new AsyncResultBase(callback, state);

            // Complete is called with false for completed-synchronously because it runs on the
            // pool thread after BeginMethod has returned; IsCompleted may already be true when the
            // caller receives the object.
            ThreadPool.QueueUserWorkItem(
                                            _ =>
                                            {
                                                try
                                                {
                                                    method(); //invoke the task
                                                }
                                                catch (Exception e)
                                                {
                                                    asyncResult.Complete(e, false); //catch the exception and set it as the result
                                                    // The return skips the success Complete below,
                                                    // because a second Complete on the same object
                                                    // throws InvalidOperationException.
                                                    return;
                                                }
                                                asyncResult.Complete(null, false); //set result
                                            }
                                        );

            return asyncResult;
        }

        /// <summary>
        /// Same flow as the parameterless Action overload; input is captured by the closure when
        /// the work item is queued and is passed to method on the pool thread.
        /// </summary>
        public static IAsyncResult BeginMethod<T>(Action<T> method, T input, AsyncCallback callback, Object state)
        {
            if (method == null)
                throw new ArgumentNullException("Method");

            AsyncResultBase asyncResult = new AsyncResultBase(callback, state);

            ThreadPool.QueueUserWorkItem(
                                            _ =>
                                            {
                                                try
                                                {
                                                    method(input);
                                                }
                                                catch (Exception e)
                                                {
                                                    asyncResult.Complete(e, false);
                                                    return;
                                                }
                                                asyncResult.Complete(null, false);
                                            }
                                        );

            return asyncResult;
        }

        /// <summary>
        /// The value returned by method is stored in AsyncResult&lt;TResult&gt; and read back
        /// through EndMethod&lt;TResult&gt;.
        /// </summary>
        public static IAsyncResult BeginMethod<TResult>(Func<TResult> method, AsyncCallback callback, Object state)
        {
            if (method == null)
                throw new ArgumentNullException("Method");

            AsyncResult<TResult> asyncResult = new AsyncResult<TResult>(callback, state);

            ThreadPool.QueueUserWorkItem(
                                            _ =>
                                            {
                                                // Declared outside the try so the success Complete
                                                // after the catch can use it; the return in the
                                                // catch means it is only read once assigned.
                                                TResult result;
                                                try
                                                {
                                                    result = method(); //invoke the task
                                                }
                                                catch (Exception e)
                                                {
                                                    asyncResult.Complete(e, false); //catch the exception and set it as the result
                                                    return;
                                                }
                                                asyncResult.Complete(result, false); //set result
                                            }
                                        );

            return asyncResult;
        }

        /// <summary>
        /// Example: BeginMethod&lt;int, string&gt;(n =&gt; n.ToString(), 5, cb, null) queues a call
        /// that yields "5"; EndMethod&lt;string&gt; on the returned object then returns "5", while
        /// EndMethod&lt;int&gt; fails the cast.
        /// </summary>
        public static IAsyncResult BeginMethod<T, TResult>(Func<T, TResult> method, T input, AsyncCallback callback, Object state)
        {
            if (method == null)
                throw new ArgumentNullException("method");

            AsyncResult<TResult> asyncResult = new AsyncResult<TResult>(callback, state);

            ThreadPool.QueueUserWorkItem(
                                            _ =>
                                            {
                                                TResult result;
                                                try
                                                {
                                                    result = method(input); //invoke the task
                                                }
                                                catch (Exception e)
                                                {
                                                    asyncResult.Complete(e, false); //catch the exception and set it as the result
                                                    return;
                                                }
                                                asyncResult.Complete(result, false); //set result
                                            }
                                        );

            return asyncResult;
        }

        /// <summary>
        /// Both inputs are captured with the delegate, and the value from method reaches
        /// EndMethod&lt;TResult&gt; through the same AsyncResult&lt;TResult&gt;.
        /// </summary>
        public static IAsyncResult BeginMethod<T1, T2, TResult>(Func<T1, T2, TResult> method, T1 input1, T2 input2, AsyncCallback callback, Object state)
        {
            if (method == null)
                throw new ArgumentNullException("Method");

            AsyncResult<TResult> asyncResult = new AsyncResult<TResult>(callback, state);

            ThreadPool.QueueUserWorkItem(
                                            _ =>
                                            {
                                                try
                                                {
                                                    TResult result = method(input1, input2); //invoke the task
                                                    asyncResult.Complete(result, false); //set result
                                                }
                                                catch (Exception e)
                                                {
                                                    asyncResult.Complete(e, false); //catch the exception and set it as the result
                                                }
                                            }
                                        );

            return asyncResult;
        }

        /// <summary>
        /// Three-argument Func form of the overload above; input1, input2 and input3 are passed to
        /// method in that order.
        /// </summary>
        public static IAsyncResult BeginMethod<T1, T2, T3, TResult>(Func<T1, T2, T3, TResult> method, T1 input1, T2 input2, T3 input3, AsyncCallback callback, Object state)
        {
            if (method == null)
                throw new ArgumentNullException("Method");

            AsyncResult<TResult> asyncResult = new AsyncResult<TResult>(callback, state);

            ThreadPool.QueueUserWorkItem(
                                            _ =>
                                            {
                                                try
                                                {
                                                    TResult result = method(input1, input2, input3); //invoke the task
                                                    asyncResult.Complete(result, false); //set result
                                                }
                                                catch (Exception e)
                                                {
                                                    asyncResult.Complete(e, false); //catch the exception and set it as the result
                                                }
                                            }
                                        );

            return asyncResult;
        }

        /// <summary>
        /// No value is produced, so an AsyncResultBase is enough and the caller ends it with the
        /// non-generic EndMethod.
        /// </summary>
        public static IAsyncResult BeginMethod<T1, T2>(Action<T1, T2> method, T1 input1, T2 input2, AsyncCallback callback, Object state)
        {
            if (method == null)
                throw new ArgumentNullException("method");

            AsyncResultBase asyncResult = new AsyncResultBase(callback, state);

            ThreadPool.QueueUserWorkItem(
                                            _ =>
                                            {
                                                try
                                                {
                                                    method(input1, input2);
                                                }
                                                catch (Exception e)
                                                {
                                                    asyncResult.Complete(e, false);
                                                    return;
                                                }
                                                asyncResult.Complete(null, false);
                                            }
                                        );

            return asyncResult;
        }

        public static IAsyncResult BeginMethod<T1, T2, T3>(Action<T1, T2, T3> method, T1 input1, T2 input2, T3 input3, AsyncCallback callback, Object state)
        {
            if (method == null)
                throw new ArgumentNullException("Method");

            AsyncResultBase asyncResult = new AsyncResultBase(callback, state);

            ThreadPool.QueueUserWorkItem(
                                            _ =>
                                            {
                                                try
                                                {
                                                    method(input1, input2, input3);
                                                    // Passing null as the exception marks the operation
                                                    // as succeeded.
                                                    asyncResult.Complete(null, false);
                                                }
                                                catch (Exception e)
                                                {
                                                    asyncResult.Complete(e, false);
                                                }
                                            }
                                        );

            return asyncResult;
        }

        /// <summary>
        /// Blocks until the work item has called Complete, then rethrows the delegate's exception
        /// if there was one. It also accepts an AsyncResult&lt;TResult&gt;, since that type derives
        /// from AsyncResultBase, but the result is then discarded.
        /// </summary>
        public static void EndMethod(IAsyncResult asyncResult)
        {
            if (asyncResult == null)
                throw new ArgumentNullException("Async result");

            // The cast throws InvalidCastException for any IAsyncResult that is not an
            // AsyncResultBase.
            AsyncResultBase ar = (AsyncResultBase)asyncResult;

            ar.WaitForCompletion();
        }

        public static TResult EndMethod<TResult>(IAsyncResult asyncResult)
        {
            if (asyncResult == null)
                throw new ArgumentNullException("Async result");

            // The cast needs the same TResult that was used at Begin time; an object from an
            // Action overload, or one with a different type argument, throws InvalidCastException
            // here.
            AsyncResult<TResult> ar = (AsyncResult<TResult>)asyncResult;

            return ar.GetResult();
        }
    }
}
