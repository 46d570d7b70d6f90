using System;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.KillCamera.Enum;
using ShooterEngine.GameCore.Game.Common.KillCamera.Interface;

namespace ShooterEngine.GameCore.Game.Common.KillCamera.Controller
{
    public class KillCameraController : IKillCameraController
    {
        public void BinderInitialize(IBinder<EKillCameraLogicUnit> binder)
        {
            throw new NotImplementedException();
        }

        public void Initialize(object playerCharacter)
        {
            throw new NotImplementedException();
        }

        public void OnDie(int damageOwnerId, object weaponName, bool v, Action onFinishKillCamera)
        {
            throw new NotImplementedException();
        }
    }
}
