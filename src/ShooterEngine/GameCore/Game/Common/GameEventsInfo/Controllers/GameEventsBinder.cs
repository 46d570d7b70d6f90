using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.GameEventsInfo.Controllers
{
    public class GameEventsBinder : IGameEventsBinder
    {
        public void BindEvents()
        {
            throw new System.NotImplementedException();
        }

        public void Dispose()
        {
            throw new System.NotImplementedException();
        }
    }
}
