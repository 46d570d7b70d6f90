using System;
using UnityEngine;

namespace Network.Interfaces
{
    public interface INetworkObjectEventProvider
    {
        /// <summary>A remote player's object appeared: its nickname and view.</summary>
        event Action<string, GameObject> OnNetworkObjectCreated;
        /// <summary>A player's object left: its view, network id and whether it was local.</summary>
        event Action<GameObject, int, bool> OnNetworkOjectDestroyed;
        void Dispose();
    }
}
