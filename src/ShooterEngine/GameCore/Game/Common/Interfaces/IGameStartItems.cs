namespace ShooterEngine.GameCore.Game.Common.Interfaces
{
	public interface IGameStartItems
	{
	}
}
