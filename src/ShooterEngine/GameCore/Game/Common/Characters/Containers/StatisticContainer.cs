/*
 * Keeps a character's kill count and danger values as entries in its network player properties
 * rather than in local fields; SetNetworkPlayerProperties must run before AddKill or either danger
 * setter.
 */
using Network.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.Characters.Containers
{
	public class StatisticContainer : IStatisticContainer
	{
		private const string KillsPropertyName = "kills";
		private const string InternalDangerPropertyName = "dangerInternal";
		private const string PublicDangerPropertyName = "dangerPublic";

		private INetworkProperties _networkPlayerProperties;

		/// <summary>
		/// Reads 0 when no properties are set yet or when the stored value is not an int.
		/// </summary>
		public int Kills => _networkPlayerProperties?.GetProperty(KillsPropertyName) as int? ?? 0;

		public void AddKill()
		{
			// Read then write, e.g. a stored 4 becomes 5.
			_networkPlayerProperties.SetProperty(KillsPropertyName, Kills + 1);
		}

		public void SetNetworkPlayerProperties(INetworkProperties networkPlayerProperties)
		{
			_networkPlayerProperties = networkPlayerProperties;
		}

		public void SetInternalDanger(int playerDangerInternal)
		{
			_networkPlayerProperties.SetProperty(InternalDangerPropertyName, playerDangerInternal);
		}

		public void SetPublicDanger(int playerDangerPublic)
		{
			_networkPlayerProperties.SetProperty(PublicDangerPropertyName, playerDangerPublic);
		}

		public void Dispose()
		{
			_networkPlayerProperties = null;
		}
	}
}
