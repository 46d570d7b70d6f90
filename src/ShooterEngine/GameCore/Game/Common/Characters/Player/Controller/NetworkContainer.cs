/*
 * Bundles a character's network handles. Only IsLocal is fixed by the constructor; the id stays 0
 * and the model sync, properties and RPC controller stay null until assigned.
 */
using System;
using Network.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Controller
{
    /// <summary>Filled by the player network container builder once the player's view exists.</summary>
    public class NetworkContainer : INetworkContainer
    {
        public NetworkContainer(bool isLocal)
        {
            IsLocal = isLocal;
        }

        public bool IsLocal { get; }
        public int NetworkdId { get; set; }
        public IDisposable NetworkModelSync { get; set; }
        public INetworkProperties NetworkPlayerProperties { get; set; }
        public INetworkRPCController NetworkRpcController { get; set; }
    }
}
