/*
 * Kill camera logic contract: takes the local player once, then on each death takes the killer's
 * id, weapon name, respawn flag and a callback for when it ends.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.KillCamera.Enum;
using Engine.LBV.Interfaces;
using System;

namespace ShooterEngine.GameCore.Game.Common.KillCamera.Interface
{
    public interface IKillCameraController : ILogic<EKillCameraLogicUnit>
    {
        void Initialize(IPlayer playerCharacter);
        void OnDie(int damageOwnerId, string weaponName, bool waitsForRespawn, Action onFinishKillCamera);
    }
}
