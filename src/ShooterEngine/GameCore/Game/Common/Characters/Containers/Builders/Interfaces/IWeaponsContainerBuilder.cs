/*
 * Declares setting up a player's weapons, with separate entry points for the local and remote
 * player.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders.Interfaces
{
    public interface IWeaponsContainerBuilder
    {
        void BuildLocalPlayerWeapons(IPlayer player);
        void BuildRemotePlayerWeapons(IPlayer player);
    }
}
