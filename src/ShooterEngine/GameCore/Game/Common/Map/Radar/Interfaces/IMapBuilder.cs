namespace ShooterEngine.GameCore.Game.Common.Map.Radar.Interfaces
{
	public interface IMapBuilder
	{
	}
}
