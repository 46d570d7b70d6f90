using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Enums;
using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.GameEventsInfo.Controllers
{
    public class GameEventsInfoController : IGameEventsInfoController
    {
        public void BinderInitialize(IBinder<EGameEventsInfoLogicUnit> binder)
        {
            throw new System.NotImplementedException();
        }

        public void LoadGameEventIcons()
        {
            throw new System.NotImplementedException();
        }
    }
}
