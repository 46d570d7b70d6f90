using System;

namespace Network.Interfaces
{
    /// <summary>A character's network side: its id, model sync, own properties and RPC channel.</summary>
    public interface INetworkContainer
    {
        int NetworkdId { get; set; }
        IDisposable NetworkModelSync { get; set; }
        INetworkProperties NetworkPlayerProperties { get; set; }
        INetworkRPCController NetworkRpcController { get; set; }
    }
}
