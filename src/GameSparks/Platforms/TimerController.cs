/*
 * Feeds registered timers wall-clock time: each Update gives every timer the UTC ticks elapsed
 * since the previous Update. Call Initialize first; otherwise timeOfLastUpdate is zero and the
 * first delta is the whole current tick count.
 */
using System;
using System.Collections.Generic;

namespace GameSparks.Platforms
{
	public class TimerController
	{
		public void Initialize()
		{
			timeOfLastUpdate = DateTime.UtcNow.Ticks;
		}

		public void Update()
		{
			long elapsed = DateTime.UtcNow.Ticks - timeOfLastUpdate;

			timeOfLastUpdate += elapsed;

			// A copy is enumerated, so a timer callback may add or remove a timer.
			foreach (IControlledTimer controlledTimer in this.timers.ToArray())
			{
				controlledTimer.Update(elapsed);
			}
		}

		public void AddTimer(IControlledTimer timer)
		{
			this.timers.Add(timer);
		}

		public void RemoveTimer(IControlledTimer timer)
		{
			this.timers.Remove(timer);
		}

		private List<IControlledTimer> timers = new List<IControlledTimer>();

		private long timeOfLastUpdate;
	}
}
