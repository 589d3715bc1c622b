/*
 * Extends the timer interface with an Update method that receives a tick count from its caller.
 */
namespace GameSparks.Platforms
{
	public interface IControlledTimer : IGameSparksTimer
	{
		void Update(long ticks);
	}
}
