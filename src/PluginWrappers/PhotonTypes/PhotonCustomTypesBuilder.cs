namespace PluginWrappers.PhotonTypes
{
	public class PhotonCustomTypesBuilder
	{
	}
}
