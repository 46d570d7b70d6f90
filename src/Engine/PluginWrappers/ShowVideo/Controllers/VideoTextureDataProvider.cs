/*
 * Empty implementation of the video texture contract, with no members.
 */
using Engine.PluginWrappers.ShowVideo.Interfaces;

namespace Engine.PluginWrappers.ShowVideo.Controllers
{
	public class VideoTextureDataProvider : IVideoTextureDataProvider
	{
	}
}
