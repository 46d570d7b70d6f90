using System;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using UnityEngine;

namespace Network.Interfaces
{
    public interface INetworkObjectEventProvider
    {
        Func<object, object, IPlayer> OnNetworkObjectCreated { get; set; }
        Action<GameObject, int, bool> OnNetworkOjectDestroyed { get; set; }

        void Dispose();
    }
}
