namespace PluginWrappers.PhotonTypes
{
    /// <summary>Registers the game's own types for network serialization.</summary>
    public class PhotonCustomTypesBuilder
    {
        /// <summary>
        /// The game sends no type of its own over the network yet, so there is nothing to register.
        /// </summary>
        internal void Initialization()
        {
        }
    }
}
