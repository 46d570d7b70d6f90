namespace Engine.Extensions.SceneNavigation.Interfaces
{
	public interface ISceneNavigation<T>
	{
	}
}
