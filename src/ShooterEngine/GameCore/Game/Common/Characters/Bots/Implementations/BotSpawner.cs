using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Implementations
{
	/// <summary>Brings a bot (back) into the match on a player spawn point with nobody close by.</summary>
	public class BotSpawner : IBotSpawner
	{
		public const float FreeRadius = 10f;

		private readonly ISpawnPointProviderPlayer _spawnPointProvider;

		public BotSpawner(ISpawnPointProviderPlayer spawnPointProvider)
		{
			_spawnPointProvider = spawnPointProvider;
		}

		public void SpawnBot(IBot bot)
		{
			bot.Spawn(_spawnPointProvider.GetRandomFreeSpawnPoint(FreeRadius));
		}
	}
}
