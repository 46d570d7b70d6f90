/*
 * One league entry as read from JSON: its score range and the currency type and amount awarded.
 * GetLeagueTypeFromValue treats the range as inclusive at both ends.
 */
using General.Enums;
using ShooterEngine.GameCore.Lobby.Leagues.LeagueDataProvider.Enums;
using ShooterEngine.General.Enums;

namespace ShooterEngine.GameCore.Lobby.Leagues.LeagueDataProvider.Data
{
	public class LeagueData
	{
		public ELeagueType LeagueType { get; set; }
		public int LowValue { get; set; }
		public int HighValue { get; set; }

		public ECurrencyType RewardType { get; set; }
		public int RewardValue { get; set; }
	}
}
