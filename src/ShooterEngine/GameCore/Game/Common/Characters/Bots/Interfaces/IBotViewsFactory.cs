namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces
{
	public interface IBotViewsFactory
	{
	}
}
