
/*
 * Creates a player by nickname, marked local or remote by the flag.
 */
namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces
{
    public interface IPlayerFactory
    {
        IPlayer CreatePlayer(string nickname, bool isLocal);
    }
}
