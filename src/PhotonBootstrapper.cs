/*
 * Creates the Photon networking services and binds them to their network interfaces in the
 * container it was given. Bind builds a persistent "_Photon" GameObject and adds most of the
 * services to it as components. It then connects matchmaking to the room creator and joiner, and
 * binds each service as an existing instance. The object creator and time provider are the
 * exceptions, bound by type as singles. Dispose resolves services back from the same container and
 * disposes them, so Bind must have run on that container first, or Resolve fails.
 */
using ShooterEngine.General.Enums;
using Network.Interfaces;
using Network.PhotonCloud;
using Zenject;
using UnityEngine;

public class PhotonBootstrapper 
    : INetworkBootstrapper
    , System.IDisposable
{
    #region Members

    /// <summary>
    /// The container is supplied from outside, and it is used both to register services in Bind and
    /// to find them again in Dispose.
    /// </summary>
    private readonly DiContainer _container;

    #endregion

    #region MonoBehaviors

    public PhotonBootstrapper(DiContainer container)
    {
        _container = container;
    }

    public void Bind()
    {
        // DontDestroyOnLoad keeps the object and all its components alive through later scene
        // loads.
        GameObject go = new GameObject("_Photon");
        Object.DontDestroyOnLoad(go);

        //PUN
        PhotonService pService = go.AddComponent<PhotonService>();
        PhotonConnector pConnector = go.AddComponent<PhotonConnector>();
        PhotonDiconnectObserver pNetworkDisconnectObserver = go.AddComponent<PhotonDiconnectObserver>();
        PhotonRoomCreatorWrapper photonRoomCreatorWrapper = go.AddComponent<PhotonRoomCreatorWrapper>();
        PhotonRoomsProvider pRoomProvider = go.AddComponent<PhotonRoomsProvider>();
        PhotonRoomJoinerWrapper pRoomJoiner = go.AddComponent<PhotonRoomJoinerWrapper>();
        PhotonObjectEventProvider pEventProvider = go.AddComponent<PhotonObjectEventProvider>();
        PhotonPingProvider pPingProvider = go.AddComponent<PhotonPingProvider>();
        PhotonEventSystem pEventSystem = go.AddComponent<PhotonEventSystem>();
        PhotonRoomProperties pRoomProperties = go.AddComponent<PhotonRoomProperties>();
        PhotonMathmakingWrapper pMatchmaking = go.AddComponent<PhotonMathmakingWrapper>();
        PhotonObjectCreator pGameObjectCreator = new PhotonObjectCreator();
        PhotonRoomDataProviderWrapper pRoomDataProvider = new PhotonRoomDataProviderWrapper();

        // Matchmaking uses the same creator and joiner instances that are bound below, so every
        // consumer shares them.
        pMatchmaking.SetNetworkRoomCreator(photonRoomCreatorWrapper);
        pMatchmaking.SetNetworkRoomJoiner(pRoomJoiner);

        _container.Bind<INetworkConnector>().FromInstance(pConnector);
        _container.Bind<INetworkDiconnectObserver>().FromInstance(pNetworkDisconnectObserver);
        _container.Bind<INetworkRoomCreator<EGameMode>>().FromInstance(photonRoomCreatorWrapper);
        _container.Bind<INetworkRoomsProvider>().FromInstance(pRoomProvider);
        _container.Bind<INetworkRoomJoiner<EGameMode>>().FromInstance(pRoomJoiner);
        _container.Bind<INetworkObjectEventProvider>().FromInstance(pEventProvider);
        _container.Bind<INetworkPingProvider<CloudRegionCode>>().FromInstance(pPingProvider);
        _container.Bind<INetworkProperties>().FromInstance(pRoomProperties);
        _container.Bind<INetworkEventSystem>().FromInstance(pEventSystem);
        // Because this is bound by type, the container builds its own single instance on the first
        // resolve.
        _container.Bind<INetworkObjectCreator>().To<PhotonObjectCreator>().AsSingle();
        _container.Bind<INetworkRoomDataProvider<EGameMode>>().FromInstance(pRoomDataProvider);
        // Bound by type like the object creator, so the container creates it only when something
        // first resolves it.
        _container.Bind<INetworkTimeProvider>().To<PhotonTimeProvider>().AsSingle();
        _container.Bind<INetworkMatchmaking<EGameMode>>().FromInstance(pMatchmaking);
    }

    /// <summary>
    /// Any service bound with AsSingle is created here if nothing resolved it before. Each explicit
    /// cast throws if the resolved object is not IDisposable.
    /// </summary>
    public void Dispose()
    {
        _container.Resolve<INetworkDiconnectObserver>().Dispose();
        ((System.IDisposable)_container.Resolve<INetworkRoomCreator<EGameMode>>()).Dispose();
        ((System.IDisposable)_container.Resolve<INetworkRoomJoiner<EGameMode>>()).Dispose();
        _container.Resolve<INetworkObjectEventProvider>().Dispose();
        ((System.IDisposable)_container.Resolve<INetworkPingProvider<CloudRegionCode>>()).Dispose();
        _container.Resolve<INetworkProperties>().Dispose();
        _container.Resolve<INetworkEventSystem>().Dispose();
        ((System.IDisposable)_container.Resolve<INetworkMatchmaking<EGameMode>>()).Dispose();
        _container.Resolve<INetworkTimeProvider>().Dispose();
    }

    #endregion

    #region Types

    /// <summary>
    /// This and the wrappers below fix the generic Photon classes to EGameMode as named non-generic
    /// types. Bind adds three of them as components and creates the fourth with new.
    /// </summary>
    public class PhotonRoomCreatorWrapper : PhotonRoomCreator<EGameMode>
    { }

    public class PhotonRoomJoinerWrapper : PhotonRoomJoiner<EGameMode>
    { }

    public class PhotonMathmakingWrapper : PhotonMatchmaking<EGameMode>
    { }

    public class PhotonRoomDataProviderWrapper : PhotonRoomDataProvider<EGameMode>
    { }

    #endregion
}
