using ShooterEngine.GameCore.Game.Common.KillCamera.Enum;
using Engine.LBV.Interfaces;
using System;

namespace ShooterEngine.GameCore.Game.Common.KillCamera.Interface
{
    public interface IKillCameraController : ILogic<EKillCameraLogicUnit>
    {
        void Initialize(object playerCharacter);
        void OnDie(int damageOwnerId, object weaponName, bool v, Action onFinishKillCamera);
    }
}
