namespace Engine.PluginWrappers.ShowVideo.Controllers
{
	public class ShowVideoBuilder
	{
	}
}
