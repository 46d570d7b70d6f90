/*
 * Builds the login scene's services and starts the connection that leads to the lobby. It makes a
 * child DI container, which the shared container fills through Inject, and binds the
 * auto-connector and the 2D, 3D and simple audio controllers to it. It then resolves these along
 * with shared services that this class does not bind. It loads the login and common sounds and
 * applies the saved volumes. It shows the FPS counter only when the debug-build flag is set.
 * Finally it asks the connector for the best of six cloud regions, passing a callback that opens
 * the lobby, and registers the connector for updates.
 */
using Engine.Extensions.AudioController.Controllers;
using Engine.Extensions.AudioController.Interfaces;
using Engine.Extensions.ConfigsProvider.Interfaces;
using Engine.Extensions.SceneNavigation.Interfaces;
using Engine.Extensions.Unity.Interfaces;
using Engine.Extensions.Unity.UnityApi.Interfaces;
using Engine.Infrastructure;
using General.Enums;
using Shared.Interfaces;
using Infrastructures.MonoBehaviorStorages;
using ShooterEngine.General.AutoConnector.Controllers;
using ShooterEngine.General.AutoConnector.Interfaces;
using ShooterEngine.General.Enums;
using ShooterEngine.GameCore.Shared;
using UnityEngine;
using Zenject;

namespace Infrastructures
{
	public class LoginInfrastructure
		: InfrastructureTemplate
	{
		private readonly DiContainer _container;

		public LoginInfrastructure(SharedContainer sharedContainer)
			: base(sharedContainer.Container.Resolve<IUnityAPI>())
		{
			// A fresh container, so the bindings below stay local to this infrastructure.
			_container = new DiContainer();
			// Must run before the Resolve calls below, which need scene navigation, shared data,
			// configs and restart data that are not bound in this class.
			sharedContainer.Inject(_container);
		}

		public override void Initialization()
		{
			// This is null when the scene has no LoginMonoBehaviorStorage, and the FPS toggle
			// below then throws.
			var storage = Object.FindObjectOfType<LoginMonoBehaviorStorage>();

			_container
				.Bind<IAutoConnector>()
				.To<AutoConnector>()
				.AsSingle();

			_container
				.Bind<I2DAudioController>()
				.To<AudioController2D>()
				.AsSingle();

			_container
				.Bind<I3DAudioController>()
				.To<AudioController3D>()
				.AsSingle();

			_container
				.Bind<IAudioController>()
				.To<SimpleAudioController>()
				.AsSingle();

			// The four bindings above must already exist here, because AsSingle creates each
			// instance lazily on its first resolve.
			var autoConnector = _container.Resolve<IAutoConnector>();
			var sceneNavigation = _container.Resolve<ISceneNavigation<ESceneType>>();
			var sharedData = _container.Resolve<SharedData>();
			var configsProvider = _container.Resolve<IConfigsProvider<EConfigProperty>>();
			var audioController = _container.Resolve<IAudioController>();
			var sharedRestartGameDataController = _container.Resolve<ISharedRestartGameDataController>();

			audioController.Initialize2DAudio("Sounds/Login", 5, "Sounds/Common");
			audioController.SetMusicVolume(sharedData.MusicVolume);
			audioController.SetSoundsVolume(sharedData.SoundVolume);

			storage.FpsDisplay.SetState(configsProvider.GetBooleanValue(EConfigProperty.IsDebugBuild));
			
			// The callback is the only place that moves the player on to the lobby.
			autoConnector.ConnectToBestServer(new[]
			{
				CloudRegionCode.asia,
				CloudRegionCode.ru,
				CloudRegionCode.eu,
				CloudRegionCode.us,
				CloudRegionCode.jp,
				CloudRegionCode.cae
			}, () =>
			{
				sceneNavigation.LoadScene(ESceneType.Lobby);
			});

			// The cast throws if AutoConnector does not implement IUpdatable.
			UnityEventMediator.Register((IUpdatable)autoConnector);
		}
	}
}
