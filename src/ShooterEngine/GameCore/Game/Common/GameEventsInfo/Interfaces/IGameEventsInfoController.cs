/*
 * Contract for the kill feed logic, bound to its view. Weapon icons are loaded once, then one line
 * is added per kill.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Enums;
using Engine.LBV.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.GameEventsInfo.Interfaces
{
    public interface IGameEventsInfoController : ILogic<EGameEventsInfoLogicUnit>
    {
        void LoadGameEventIcons();
        void ShowKill(ICharacter killer, ICharacter victim, int weaponId);
    }
}
