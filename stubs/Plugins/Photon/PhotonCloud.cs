// Stand-in for the Photon Cloud networking service (Network.PhotonCloud): one local client and no
// server. Rooms live in this process, so the local client is always the master of its room, the
// room properties are a table in memory, and network time is PhotonNetwork.time. While the
// PhotonStandIn.txt setting says the cloud is unreachable, connecting, creating and joining fail.
using System;
using System.Collections.Generic;
using System.Linq;
using Network.Interfaces;
using UnityEngine;

namespace Network.PhotonCloud
{
    /// <summary>A room of this process: its name, map, mode, size and properties.</summary>
    public class PhotonRoom
    {
        public static readonly List<PhotonRoom> All = new List<PhotonRoom>();
        public static PhotonRoom Current;

        public string Name;
        public string MapKey;
        public object GameMode;
        public int MaxPlayers;
        public int PlayersCount;
        public readonly Dictionary<string, object> Properties = new Dictionary<string, object>();
    }

    public class PhotonService : MonoBehaviour { }

    public class PhotonConnector : MonoBehaviour, INetworkConnector
    {
        public string RoomName => PhotonRoom.Current?.Name;
        public bool IsConnected { get; private set; }
        public CloudRegionCode Region => PhotonNetwork.CloudRegion;

        /// <summary>Takes the answering region with the lowest ping, the first on a tie; none answers while the cloud is unreachable.</summary>
        public void ConnectToBestServer(CloudRegionCode[] cloudRegionCodes)
        {
            PhotonNetwork.CloudRegion = cloudRegionCodes.Where(r => PhotonNetwork.RegionPing(r) != null)
                .OrderBy(r => PhotonNetwork.RegionPing(r)).DefaultIfEmpty(CloudRegionCode.none).First();
            IsConnected = Region != CloudRegionCode.none;
        }

        public void Disconnect()
        {
            if (PhotonRoom.Current != null && --PhotonRoom.Current.PlayersCount == 0)
                PhotonRoom.All.Remove(PhotonRoom.Current);
            PhotonRoom.Current = null;
        }
    }

    public class PhotonDiconnectObserver : MonoBehaviour, INetworkDiconnectObserver
    {
        public bool DisconnectByPing { get; private set; } = true;
        public Action DisconnectCallback { get; private set; }

        public void SetDisconnectByPingEnable(bool enable) => DisconnectByPing = enable;
        public void SetDisconnectCallback(Action disconnect) => DisconnectCallback = disconnect;
        public void Dispose() => DisconnectCallback = null;

        /// <summary>A client in a room whose pings stop being answered (the cloud turned unreachable) loses the room, and the callback is told.</summary>
        void Update()
        {
            if (!DisconnectByPing || PhotonRoom.Current == null || !PhotonNetwork.Unreachable)
                return;
            GetComponent<PhotonConnector>().Disconnect();
            DisconnectCallback?.Invoke();
        }
    }

    public class PhotonRoomsProvider : MonoBehaviour, INetworkRoomsProvider { }

    /// <summary>Only the local player exists, so no remote player object is ever created.</summary>
    public class PhotonObjectEventProvider : MonoBehaviour, INetworkObjectEventProvider
    {
        public event Action<string, GameObject> OnNetworkObjectCreated;
        public event Action<GameObject, int, bool> OnNetworkOjectDestroyed;

        public void Dispose()
        {
            OnNetworkObjectCreated = null;
            OnNetworkOjectDestroyed = null;
        }
    }

    public class PhotonPingProvider : MonoBehaviour, INetworkPingProvider<CloudRegionCode>, IDisposable
    {
        public int GetPing() => PhotonNetwork.GetPing();
        public void Dispose() { }
    }

    /// <summary>Only the local player exists, so no other player ever disconnects, and an event raised for the room reaches this client alone, at once, as the peer sends it.</summary>
    public class PhotonEventSystem : MonoBehaviour, INetworkEventSystem
    {
        public event Action<int> OnPlayerDisconnected;
        public event Action<byte, object> OnEvent;

        public void RaiseEvent(byte eventCode, object content) => OnEvent?.Invoke(eventCode, ExitGames.Client.Photon.PhotonPeer.Transfer(content));

        public void Dispose()
        {
            OnPlayerDisconnected = null;
            OnEvent = null;
        }
    }

    /// <summary>The current room's properties; an enum key stands for its name.</summary>
    public class PhotonRoomProperties : MonoBehaviour, INetworkProperties
    {
        public bool LocalPlayerIsMaster => PhotonRoom.Current != null;

        public object GetProperty(object key)
        {
            return PhotonRoom.Current != null && PhotonRoom.Current.Properties.TryGetValue(key.ToString(), out var value) ? value : null;
        }

        public void SetProperty(object key, object value)
        {
            PhotonRoom.Current.Properties[key.ToString()] = value;
        }

        public void ClearProperties() => PhotonRoom.Current?.Properties.Clear();
        public void Dispose() { }
    }

    /// <summary>One player's custom properties; with a single client they live on this machine only.</summary>
    public class PhotonPlayerProperties : INetworkProperties
    {
        readonly Dictionary<object, object> _properties = new Dictionary<object, object>();

        public bool LocalPlayerIsMaster => PhotonRoom.Current != null;
        public object GetProperty(object key) => _properties.TryGetValue(key, out var value) ? value : null;
        public void SetProperty(object key, object value) => _properties[key] = value;
        public void ClearProperties() => _properties.Clear();
        public void Dispose() { }
    }

    /// <summary>Calls a method by name on the behaviours of one networked object; with a single client, "others" reaches no one.</summary>
    public class PhotonRPCController : INetworkRPCController
    {
        readonly PhotonView _view;

        public PhotonRPCController(PhotonView view) => _view = view;

        public void RPC(string methodName, ERPCTargets targets, params object[] parameters)
        {
            if (targets == ERPCTargets.Others || _view == null)
                return;
            foreach (var behaviour in _view.gameObject.GetComponentsInChildren<MonoBehaviour>())
                behaviour.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)?.Invoke(behaviour, parameters);
        }
    }

    public class PhotonObjectCreator : INetworkObjectCreator { }

    public class PhotonTimeProvider : INetworkTimeProvider
    {
        public double NetworkTime => PhotonNetwork.time;
        public void Dispose() { }
    }

    public class PhotonRoomCreator<T> : MonoBehaviour, INetworkRoomCreator<T>, IDisposable
    {
        /// <summary>Creates the room, or joins it when a room of that name exists and has a free place; fails while the cloud is unreachable.</summary>
        public void CreateJoinRoom(string roomName, string mapKey, int maxPlayersCountInRoom, T gameMode, int playerDangerInternal, Action<bool> callback)
        {
            if (PhotonNetwork.Unreachable)
            {
                callback(false);
                return;
            }

            var room = PhotonRoom.All.FirstOrDefault(r => r.Name == roomName);
            if (room == null)
            {
                room = new PhotonRoom { Name = roomName, MapKey = mapKey, GameMode = gameMode, MaxPlayers = maxPlayersCountInRoom };
                room.Properties["mapKey"] = mapKey;
                PhotonRoom.All.Add(room);
            }
            else if (room.PlayersCount >= room.MaxPlayers)
            {
                callback(false);
                return;
            }

            room.PlayersCount++;
            PhotonRoom.Current = room;
            callback(true);
        }

        public void Dispose() { }
    }

    public class PhotonRoomJoiner<T> : MonoBehaviour, INetworkRoomJoiner<T>, IDisposable
    {
        /// <summary>Joins an open room of the mode and map; false when there is none or the cloud is unreachable.</summary>
        public bool JoinRandomRoom(string mapKey, T gameMode)
        {
            var room = PhotonRoom.All.FirstOrDefault(r => r.MapKey == mapKey && Equals(r.GameMode, gameMode) && r.PlayersCount < r.MaxPlayers);
            if (room == null || PhotonNetwork.Unreachable)
                return false;
            room.PlayersCount++;
            PhotonRoom.Current = room;
            return true;
        }

        public void Dispose() { }
    }

    public class PhotonMatchmaking<T> : MonoBehaviour, INetworkMatchmaking<T>, IDisposable
    {
        private PhotonRoomCreator<T> _roomCreator;
        private PhotonRoomJoiner<T> _roomJoiner;

        public void SetNetworkRoomCreator(PhotonRoomCreator<T> roomCreator) => _roomCreator = roomCreator;
        public void SetNetworkRoomJoiner(PhotonRoomJoiner<T> roomJoiner) => _roomJoiner = roomJoiner;

        public void JoinOrCreateRoom(string mapKey, int maxPlayersCountInRoom, T gameMode, string sqlFilter, int playerDangerInternal, Action<bool> callback)
        {
            if (_roomJoiner.JoinRandomRoom(mapKey, gameMode))
            {
                callback(true);
                return;
            }

            _roomCreator.CreateJoinRoom(Guid.NewGuid().ToString("N"), mapKey, maxPlayersCountInRoom, gameMode, playerDangerInternal, callback);
        }

        public void Dispose() { }
    }

    public class PhotonRoomDataProvider<T> : INetworkRoomDataProvider<T>
    {
        public T GetGameMode() => PhotonRoom.Current != null ? (T)PhotonRoom.Current.GameMode : default;
    }
}
