/*
 * Timer advanced only by a TimerController: SetController registers it, Initialize sets the
 * interval and callback, and each Update accumulates ticks and invokes the callback once an
 * interval has passed.
 */
using System;

namespace GameSparks.Platforms
{
	public class UnityTimer : IGameSparksTimer, IControlledTimer
	{
		public void SetController(TimerController controller)
		{
			this.controller = controller;
			this.controller.AddTimer(this);
		}

		public void Initialize(int interval, Action callback)
		{
			this.callback = callback;
			this.interval = interval;
			this.running = true;
		}

		public void Trigger()
		{
		}

		public void Stop()
		{
			this.running = false;
			this.callback = null;
			this.controller.RemoveTimer(this);
		}

		public void Update(long ticks)
		{
			if (this.running)
			{
				this.elapsedTicks += ticks;

				// At most one callback per Update: an interval of 100 with 250 accumulated ticks
				// fires once and leaves 150.
				if (this.elapsedTicks > this.interval)
				{
					this.elapsedTicks -= this.interval;

					if (this.callback != null)
					{
						this.callback();
					}
				}
			}
		}

		private Action callback;

		private int interval;

		private long elapsedTicks;

		private bool running;

		private TimerController controller;
	}
}
