using System;
using ShooterEngine.GameCore.Game.Common.KillCamera.Interface;

namespace ShooterEngine.GameCore.Game.Common.KillCamera.Controller
{
    public class KillCameraController : IKillCameraController
    {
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
