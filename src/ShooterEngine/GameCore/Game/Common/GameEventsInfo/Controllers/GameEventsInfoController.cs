using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Enums;
using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.GameEventsInfo.Controllers
{
    /// <summary>Holds the binder to the game events feed; the feed view has no logic units or icons yet, so nothing is loaded or sent.</summary>
    public class GameEventsInfoController : IGameEventsInfoController
    {
        private IBinder<EGameEventsInfoLogicUnit> _binder;

        public void BinderInitialize(IBinder<EGameEventsInfoLogicUnit> binder)
        {
            _binder = binder;
        }

        public void LoadGameEventIcons()
        {
        }
    }
}
