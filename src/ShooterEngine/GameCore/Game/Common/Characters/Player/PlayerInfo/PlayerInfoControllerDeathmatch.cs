using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo
{
    public class PlayerInfoControllerDeathmatch : IPlayerInfoController
    {
        public void BinderInitialize(IBinder<EPlayerInfoLogicUnit> binder)
        {
            throw new System.NotImplementedException();
        }

        public void CustomUpdate(float deltaTime)
        {
            throw new System.NotImplementedException();
        }

        public void Dispose()
        {
            throw new System.NotImplementedException();
        }

        public void Initialization(object model, object statisticContainer)
        {
            throw new System.NotImplementedException();
        }
    }
}
