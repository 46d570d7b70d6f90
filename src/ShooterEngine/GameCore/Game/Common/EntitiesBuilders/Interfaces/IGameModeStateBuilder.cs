namespace ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Interfaces
{
	public interface IGameModeStateBuilder
	{
	}
}
