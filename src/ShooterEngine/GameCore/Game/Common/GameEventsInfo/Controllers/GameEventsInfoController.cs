using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.GameEventsInfo.Controllers
{
    public class GameEventsInfoController : IGameEventsInfoController
    {
        public void LoadGameEventIcons()
        {
            throw new System.NotImplementedException();
        }
    }
}
