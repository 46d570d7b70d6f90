using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.GameEventsInfo.Controllers
{
    /// <summary>The game events feed has no messages to show yet, so there are no match events to pass to it.</summary>
    public class GameEventsBinder : IGameEventsBinder
    {
        public void BindEvents()
        {
        }

        public void Dispose()
        {
        }
    }
}
