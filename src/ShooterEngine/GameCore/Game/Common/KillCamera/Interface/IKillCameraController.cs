using System;

namespace ShooterEngine.GameCore.Game.Common.KillCamera.Interface
{
    public interface IKillCameraController
    {
        void Initialize(object playerCharacter);
        void OnDie(int damageOwnerId, object weaponName, bool v, Action onFinishKillCamera);
    }
}
