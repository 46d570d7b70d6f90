/*
 * Boots every scene. The first entry point to wake in a run fills a static container with the
 * shared services, and each entry point then wraps that container in a new SharedContainer. It
 * builds the infrastructure its SceneType selects and initializes it in Awake, then forwards pause
 * and quit to the plugins bootstrapper.
 */
using Engine.Extensions.ConfigsProvider.Controllers;
using Engine.Extensions.ConfigsProvider.Interfaces;
using Engine.Extensions.SceneNavigation.Controllers;
using Engine.Extensions.SceneNavigation.Interfaces;
using Engine.Extensions.Unity.UnityApi.Controllers;
using Engine.Extensions.Unity.UnityApi.Interfaces;
using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using Engine.Infrastructure;
using Engine.PluginWrappers.IAPs.Interfaces;
using Engine.PluginWrappers.IAPs.UnityIAP;
using General.Enums;
using PluginWrappers;
using Shared.Controllers;
using Shared.Interfaces;
using ShooterEngine.GameCore.Shared;
using ShooterEngine.General.AnalyticsEvents.Controllers;
using ShooterEngine.General.AnalyticsEvents.Interfaces;
using ShooterEngine.General.SkinsDataProvider.Controllers;
using ShooterEngine.General.SkinsDataProvider.Interfaces;
using UnityEngine;
using Zenject;

namespace Infrastructures
{
	/// <summary>
	/// The game's start, held by each scene. The first one in a run builds the services every scene
	/// shares; each then runs its scene's infrastructure and disposes it when the scene goes, unless
	/// the infrastructure has disposed itself.
	/// </summary>
	public class SceneEntryPoint : MonoBehaviour
	{
		/// <summary>
		/// Set per scene: Login, Lobby and Restart each get their own infrastructure, and Game,
		/// Polygon or any other value gets GameInfrastructure.
		/// </summary>
		public ESceneType SceneType;

		/// <summary>
		/// Static, so the shared services are built once and kept across scene loads for the rest
		/// of the run.
		/// </summary>
		private static DiContainer _shared;
		/// <summary>
		/// Set by CreateSharedContainer; the pause and quit callbacks of every entry point go to
		/// this one bootstrapper.
		/// </summary>
		private static PluginsBootstrapper _plugins;
		private InfrastructureTemplate _infrastructure;

		/// <summary>Binds the network, engine, settings, scene navigation, player data, plugins and analytics that every scene shares.</summary>
		public static DiContainer CreateSharedContainer()
		{
			var shared = new DiContainer();
			new PhotonBootstrapper(shared).Bind();
			// The UnityAPI component sits on its own object kept across loads, so every scene
			// resolves that same instance.
			var unityApi = new GameObject("_UnityAPI");
			DontDestroyOnLoad(unityApi);
			shared.Bind<IUnityAPI>().FromInstance(unityApi.AddComponent<UnityAPI>());
			shared.Bind<IUnityResourceProvider>().To<UnityResourceProvider>().AsSingle();
			shared.Bind<IConfigsProvider<EConfigProperty>>().To<ConfigsProvider<EConfigProperty>>().AsSingle();
			shared.Bind<ISceneNavigation<ESceneType>>().To<SceneNavigation<ESceneType>>().AsSingle();
			shared.Bind<SharedData>().AsSingle();
			shared.Bind<ISharedRestartGameDataController>().To<SharedRestartGameDataController>().AsSingle();
			shared.Bind<ISKUDataProvider>().To<SKUDataProvider>().AsSingle();
			shared.Bind<ISkinsDataProvider>().To<SkinsDataProvider>().AsSingle();
			// The plugins bootstrapper binds after the engine, navigation and data services and
			// before analytics.
			_plugins = new PluginsBootstrapper(shared);
			_plugins.Bind();
			shared.Bind<IAnalyticsEvents>().To<AnalyticsEvents>().AsSingle();
			return shared;
		}

		private void Awake()
		{
			// Only the first Awake in a run builds the container; every later scene reuses it.
			if (_shared == null)
				_shared = CreateSharedContainer();

			var sharedContainer = new SharedContainer(_shared);
			_infrastructure = SceneType switch
			{
				ESceneType.Login => new LoginInfrastructure(sharedContainer),
				ESceneType.Lobby => new LobbyInfrastructure(sharedContainer),
				ESceneType.Restart => new RestartInfrastructure(sharedContainer),
				_ => new GameInfrastructure(sharedContainer)
			};
			// Initialization runs in Awake, so the scene's services are set up before any Start
			// call in the scene.
			_infrastructure.Initialization();
		}

		private void OnApplicationPause(bool paused) => _plugins.OnApplicationPause(paused);

		private void OnApplicationQuit() => _plugins.OnApplicationQuit();

		private void OnDestroy()
		{
			if (!_infrastructure.IsDisposed)
				_infrastructure.Dispose();
		}
	}
}
