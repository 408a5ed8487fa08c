/*
 * Queue wrapper whose Count, Enqueue and Dequeue lock the wrapped queue's own SyncRoot, so any
 * other code locking that same object is serialized with these calls.
 */
using System.Collections;

namespace App.Variables
{
	internal class SynchronizedQueue : Queue
	{
		private readonly object syncRoot;

		private readonly Queue queue;

		public override int Count
		{
			get
			{
				lock (this.syncRoot)
				{
					return this.queue.Count;
				}
			}
		}

		public SynchronizedQueue(Queue queue)
		{
			this.syncRoot = queue.SyncRoot;
			this.queue = queue;
		}

		public override void Enqueue(object obj)
		{
			lock (this.syncRoot)
			{
				this.queue.Enqueue(obj);
			}
		}

		public override object Dequeue()
		{
			lock (this.syncRoot)
			{
				// On an empty queue this throws InvalidOperationException, and the lock is
				// released as the exception leaves the block.
				return this.queue.Dequeue();
			}
		}
	}
}
