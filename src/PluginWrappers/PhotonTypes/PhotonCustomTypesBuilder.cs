using System;

namespace PluginWrappers.PhotonTypes
{
    public class PhotonCustomTypesBuilder
    {
        internal void Initialization()
        {
            throw new NotImplementedException();
        }
    }
}
