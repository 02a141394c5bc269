using talribex.T_tools;
using System;
using System.Collections.Generic;

namespace talribex.personal {
	/// <summary>
	/// thrown when a condition must be true but happen is't so now.
	/// </summary>
	public class InchoerenceException : Exception {
		/// <summary>
		/// The message gets the fixed "CODING ERROR: " prefix, shared with UnknownControlException.
		/// </summary>
		public InchoerenceException(String message)
			: base("CODING ERROR: " + message) {
		}
	}
	/// <summary>
	/// thrown when a manipulation happens but the object is unknown by algoritm 
	/// </summary>
	public class UnknownControlException : Exception {
		public UnknownControlException(String message)
			: base("CODING ERROR: " + message) {
		}
	}

	/// <summary>
	/// thrown when something happen in a wrong path.
	/// </summary>
	public class WrongPathException : Exception {
		public WrongPathException(String message)
			: base("RUN ERROR: " + message) {
		}
	}

	/// <summary>
	/// thrown when a number is bigger or smaller than prescribed
	/// </summary>
	public class OutOfBoundsException : Exception {
		public OutOfBoundsException(String message)
			: base("BOUNDS LIMITS ERROR: " + message) {
		}
	}

	/// <summary>
	/// Define an Event Driven Queue that notify the change of elements to the user.
	/// <para>because I didn't had ReadOnlyList with Event I've created one from a Queue that get every element in 
	///	  the queue and it is notified when count_elements is modified
	/// </para>
	/// </summary>
	/// <typeparam name="t"> All generic types are allowed</typeparam>
	public class EventQueue<T>:Queue<T>{
		/// <summary>
		/// Event launched in case of queue is empty.
		/// </summary>
		public event EventHandler EmptyQueueEvent;

		/// <summary>
		/// Event launched when element is inserted or removed from the queue.
		/// </summary>
		public event GenericDataHandler<Int32> CountElementsUpdateEvent;
		
		/// <summary>
		/// Returns the first object on the queue.
		/// <para>It is the same as "Dequeue". It is thinked to notify the change to the user.</para>
		/// </summary>
		/// <returns>Generic Element.</returns>
		public T ExtDequeue() {
			// On an empty queue this default(T) is returned and no event fires, so callers cannot
			// tell it from a stored default value.
			T element = default(T);

			if (Count > 0) {
				element = Dequeue();
				// Reaching zero raises only EmptyQueueEvent when it has subscribers; otherwise
				// CountElementsUpdateEvent reports 0.
				if (Count == 0 && EmptyQueueEvent != null) {
					EmptyQueueEvent(this, EventArgs.Empty);
				} else {
					if (CountElementsUpdateEvent != null)
						CountElementsUpdateEvent(this, new GenericDataArgs<Int32>(Count));
				}
			}
			return element;
		}

		/// <summary>
		/// Add element to the Queue.
		/// <para> It is the same as "Enqueue".It is thinked to notify the change to the user.</para>
		/// </summary>
		/// <param name="element">Generic Element to enqueue.</param>
		public void ExtEnqueue(T element) {
			// Only ExtEnqueue and ExtDequeue raise events; the inherited Enqueue, Dequeue and
			// Clear change the count silently.
			Enqueue(element);
			// Handlers run synchronously on the caller's thread, before this method returns.
			if (CountElementsUpdateEvent != null)
				CountElementsUpdateEvent(this, new GenericDataArgs<Int32>(Count));
		}
	}
}
