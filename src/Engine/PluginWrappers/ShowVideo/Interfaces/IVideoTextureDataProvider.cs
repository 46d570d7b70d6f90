/*
 * Empty contract for video texture data; it declares no members.
 */
namespace Engine.PluginWrappers.ShowVideo.Interfaces
{
	public interface IVideoTextureDataProvider
	{
	}
}
