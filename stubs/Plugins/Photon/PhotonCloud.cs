// Stand-in for the Photon Cloud networking service (Network.PhotonCloud): one local client and no
// server. The connector "connects" at once, rooms live in this process, events and RPCs reach the
// local client only, and network time is the process clock.
using System;
using UnityEngine;

namespace Network.PhotonCloud
{
    public class PhotonService : MonoBehaviour { }
    public class PhotonConnector : MonoBehaviour { }
    public class PhotonDiconnectObserver : MonoBehaviour { }
    public class PhotonRoomsProvider : MonoBehaviour { }
    public class PhotonObjectEventProvider : MonoBehaviour { }
    public class PhotonPingProvider : MonoBehaviour { }
    public class PhotonEventSystem : MonoBehaviour { }
    public class PhotonRoomProperties : MonoBehaviour { }
    public class PhotonObjectCreator { }
    public class PhotonTimeProvider { }
    public class PhotonRoomCreator<T> : MonoBehaviour { }
    public class PhotonRoomJoiner<T> : MonoBehaviour { }
    public class PhotonMatchmaking<T> : MonoBehaviour { }
    public class PhotonRoomDataProvider<T> { }
}
