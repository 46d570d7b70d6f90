/*
 * Gives a match's starting items to the local player through Award.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Interfaces
{
    public interface IGameStartItems
    {
        void Award(IPlayer localPlayer);
    }
}
