namespace ShooterEngine.GameCore.Game.Common.GameObjectParentStorage.Interfaces
{
	public interface IGameObjectParentStorage
	{
	}
}
