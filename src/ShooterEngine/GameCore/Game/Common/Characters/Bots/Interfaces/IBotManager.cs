/*
 * Declares adding one deathmatch bot, optionally spawned, and removing every bot.
 */
namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces
{
    public interface IBotManager
    {
        void CreateSpawnDetmatchBot(bool spawn);
        void RemoveAllBots();
    }
}
