/*
 * Runs queued actions one at a time on a one-shot timer. Standby enqueues a main item and starts
 * the timer, and each tick handles the current mode. The timer is re-armed after each tick until
 * more than ten idle ticks pass in a row. A main item flagged IsWait switches the worker into wait
 * mode, where main items are held back and at most one cancel item runs. Wait mode lasts until
 * Complete is called or that cancel action throws. All ids come from one static counter shared by
 * both queues and all instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace Melvovex.Control
{
    public class QueueWorker
    {
        /// <summary>
        /// Next instance number for Id, shared by all instances.
        /// </summary>
        private static int _ids = 1;
        private const int ModeMainExecute = 0;
        private const int ModeMainWait = 1;
        private int _delayTime;
        private int _mode;

        /// <summary>
        /// Carete instace and start.
        /// </summary>
        /// <param name="delayTime">Delay time(ms).</param>
        public static QueueWorker StartNew(int delayTime = 10)
        {
            return new QueueWorker(delayTime);
        }

        /// <summary>
        /// Instance identifer(#{N}).
        /// </summary>
        public string Id { get; private set; }

        /// <summary>
        /// Get IsEmpty.
        /// </summary>
        public bool IsEmpty
        {
            get { return GetIsEmpty(); }
        }

        private Queue<QueueItem> _mainQueue = new Queue<QueueItem>(); /*Main queue.*/
        /// <summary>
        /// Shared by Standby and Cancel and across instances, so an id is not repeated among main
        /// or cancel items until the counter wraps.
        /// </summary>
        private static long Code = 0; /*Operation code.*/
        private Queue<CancelQueueItem> _cancelQueue = new Queue<CancelQueueItem>(); /*Cancel queue.*/
        /// <summary>
        /// Counts consecutive ticks that found the main queue empty. It is reset when an item runs
        /// or when Standby restarts the timer.
        /// </summary>
        private int _idleWait;
        /// <summary>
        /// Limits each wait period to one cancel item; it is reset each time a waiting main item
        /// starts.
        /// </summary>
        private bool _cancelQueueExecuted;
        private Timer _timer;

        private QueueWorker(int delayTime)
        {
            _delayTime = delayTime;
            _mode = ModeMainExecute;
            Id = $"#{_ids}";
            _ids++;

            // With AutoReset false each start fires only once and the handler decides whether to
            // re-arm, so ticks never overlap.
            _timer = new Timer {Interval = _delayTime, AutoReset = false};
            _timer.Elapsed += OnTimerElaplsed;

            Logger.Trace($"QueueWorker({Id}) was created and started.");
        }

        /// <summary>
        /// Timer elapsed evnt handler.
        /// </summary>
        private void OnTimerElaplsed(object sender, ElapsedEventArgs e)
        {
            lock (this)
            {
                switch (_mode)
                {
                    case ModeMainExecute:
                        MainExecute();
                        break;

                    case ModeMainWait:
                        MainWait();
                        break;
                }
            }

            // After eleven idle ticks in a row the timer is left stopped, and Standby starts it
            // again; with the default 10 ms delay that is about 110 ms of idleness. In wait mode
            // _idleWait is not increased, so the timer keeps running until the wait ends.
            if (_idleWait <= 10)
            {
                _timer.Start();
            }
        }

        /// <summary>
        /// Main queue process.
        /// </summary>
        private void MainExecute()
        {
            if (_mainQueue.Count == 0)
            {
                _idleWait++;
                return;
            }

            _idleWait = 0;
            QueueItem item;
            lock (_mainQueue)
            {
                item = _mainQueue.First();
            }

            // The mode changes before the action runs, so the wait applies even if the action
            // throws.
            if (item.IsWait)
            {
                _cancelQueueExecuted = false;
                _mode = ModeMainWait;
            }

            // The item is peeked rather than dequeued, so IsEmpty still counts it while it runs.
            // The finally removes it even when the action throws.
            try
            {
                item.Action?.Invoke(item.Id);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, $"Failed to execute QueueItem. Id={item.Id}");
            }
            finally
            {
                lock (_mainQueue)
                {
                    _mainQueue.Dequeue();
                }
            }
        }

        /// <summary>
        /// Cancel queue process.
        /// </summary>
        private void MainWait()
        {
            if (_cancelQueue.Count == 0)
            {
                return;
            }

            if (!_cancelQueueExecuted)
            {
                CancelQueueItem item;
                lock (_cancelQueue)
                {
                    item = _cancelQueue.First();
                }

                try
                {
                    item.Action?.Invoke(item.Id);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, $"Failed to execute CancelQueueItem. Id={item.Id}");
                    // A failing cancel action ends the wait at once; a successful one leaves the
                    // worker waiting for Complete.
                    _mode = ModeMainExecute;
                }
                finally
                {
                    lock (_cancelQueue)
                    {
                        _cancelQueue.Dequeue();
                    }

                    _cancelQueueExecuted = true;
                }
            }
        }

        /// <summary>
        /// Stop work.
        /// </summary>
        public void Stop()
        {
            // The logging item runs after everything already queued. The loop then blocks until
            // the timer stops after the idle ticks that follow. If the timer is not running at the
            // call, the method returns at once.
            _mainQueue.Enqueue(new QueueItem((id) =>
            {
                Logger.Trace($"QueueWorker({Id}) was stopped.");
            }));
            while (_timer.Enabled)
            {
                System.Threading.Thread.Sleep(1);
            }
            
        }

        /// <summary>
        /// Set complete event.
        /// </summary>
        public void Complete()
        {
            _mode = ModeMainExecute;
        }

        /// <summary>
        /// Set main queue.
        /// </summary>
        public string Standby(QueueItem item)
        {
            lock (_mainQueue)
            {
                // Each id is a prefix and four digits. After "M9999" the counter wraps to 0, so
                // the next id is "M0000".
                item.Id = string.Format("M{0:D4}", Code);
                Code++;
                if (Code > 9999)
                {
                    Code = 0;
                }

                _mainQueue.Enqueue(item);
                // Only a stopped timer is started, so a pending tick is left alone. Clearing
                // _idleWait gives the new item a full idle budget.
                if (!_timer.Enabled)
                {
                    _idleWait = 0;
                    _timer.Start();
                }

                return item.Id;
            }
        }

        /// <summary>
        /// Set cancel queue.
        /// </summary>
        public string Cancel(CancelQueueItem item)
        {
            lock (_cancelQueue)
            {
                item.Id = string.Format("C{0:D4}", Code);
                Code++;
                if (Code > 9999)
                {
                    Code = 0;
                }

                _cancelQueue.Enqueue(item);
                return item.Id;
            }
        }

        /// <summary>
        /// Get If the queue is empty or not.
        /// </summary>
        private bool GetIsEmpty()
        {
            // Cancel items run only during a wait, so with no wait and an empty main queue the
            // pending ones are discarded. The result is true only when both queues are empty and
            // no wait is in progress.
            if (_mainQueue.Count == 0 && _mode == ModeMainExecute)
            {
                _cancelQueue.Clear();
            }

            return (_mainQueue.Count + _cancelQueue.Count) == 0 && _mode == ModeMainExecute;
        }
    }
}
