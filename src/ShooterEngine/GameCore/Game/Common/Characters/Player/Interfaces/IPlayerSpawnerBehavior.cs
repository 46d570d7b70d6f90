
/*
 * Ways to place a player at a spawn point: directly, by airdrop, or behind a fade, with an
 * optional callback on one fade variant.
 */
namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces
{
    public interface IPlayerSpawnerBehavior
    {
        void SpawnPlayer(IPlayer player, SpawnPointInfo spawnPoint, bool invulnerability);
        void SpawnPlayerAirdrop(IPlayer player, SpawnPointInfo spawnPoint);
        void SpawnPlayerWithFade(IPlayer player, SpawnPointInfo spawnPoint, bool invulnerability);
        void SpawnPlayerWithFade(IPlayer player, SpawnPointInfo spawnPoint, bool invulnerability, System.Action onSpawning);
    }
}
