/*
 * Build takes the player as object, which PlayerKillsAndDeathsSaver casts to IPlayer.
 */
namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces
{
    public interface IPlayerKillsAndDeathsSaver
    {
        void Build(object playerCharacter);
        void Dispose();
    }
}
