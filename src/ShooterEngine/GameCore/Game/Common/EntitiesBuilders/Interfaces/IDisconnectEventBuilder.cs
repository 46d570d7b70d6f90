/*
 * Contract for reacting to a lost connection once a player has been given to Build.
 */
namespace ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Interfaces
{
    public interface IDisconnectEventBuilder
    {
        void Disconnect();

        void Build(ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces.IPlayer playerCharacter);
        void Dispose();
    }
}
