/*
 * Damage direction logic, started for the local player by Initialize and bound to Show and Hide
 * events.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.DamageIndicator.Enums;
using Engine.LBV.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.DamageIndicator.Controllers
{
    public interface IDamageIndicator : ILogic<EDamageIndicatorLogicUnit>
    {
        void Initialize(IPlayer playerCharacter);
    }
}
