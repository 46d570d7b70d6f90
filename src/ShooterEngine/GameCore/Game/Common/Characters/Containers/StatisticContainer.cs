namespace ShooterEngine.GameCore.Game.Common.Characters.Containers
{
	public class StatisticContainer
	{
	}
}
