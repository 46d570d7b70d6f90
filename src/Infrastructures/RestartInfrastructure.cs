/*
 * Starts the next match straight from the restart scene. The restart data is read once and
 * cleared, the room size comes from the configs through the mode-to-property table that mode
 * select also uses, and matchmaking joins or creates a room with the lobby's SQL filter. Its
 * callback then either loads the match scene or shows an error box.
 */
using Engine.Extensions.ConfigsProvider.Interfaces;
using Engine.Extensions.SceneNavigation.Interfaces;
using Engine.Extensions.Unity.UnityApi.Interfaces;
using Engine.Infrastructure;
using Engine.LBV.Controllers;
using Engine.PluginWrappers.Localization.Interfaces;
using General.Enums;
using Infrastructures.MonoBehaviorStorages;
using Network.Interfaces;
using Shared.Interfaces;
using ShooterEngine.GameCore.Lobby.EntitiesBuilders.Builders;
using ShooterEngine.GameCore.Lobby.Matchmaking.Controllers;
using ShooterEngine.GameCore.Shared;
using ShooterEngine.General.Enums;
using ShooterEngine.General.MessageBox.Controllers;
using ShooterEngine.General.MessageBox.Enums;
using UnityEngine;
using Zenject;

namespace Infrastructures
{
	/// <summary>
	/// The restart step between two matches: joins or creates a room for the mode and map of the
	/// battle that ended, as the lobby's mode select does, clears the restart data and loads the
	/// match scene; a failed join shows the connection error, which leads to Login.
	/// </summary>
	public class RestartInfrastructure : InfrastructureTemplate
	{
		/// <summary>
		/// Child container for this scene, filled from the shared one; this class binds nothing
		/// into it.
		/// </summary>
		private readonly DiContainer _container;

		public RestartInfrastructure(SharedContainer sharedContainer)
			: base(sharedContainer.Container.Resolve<IUnityAPI>())
		{
			_container = new DiContainer();
			sharedContainer.Inject(_container);
		}

		public override void Initialization()
		{
			var storage = Object.FindObjectOfType<LoadingMonoBehaviorStorage>();
			var messageBox = new MessageBoxController();
			// The message box is made here and bound to the loading storage's view instead of
			// being taken from the container.
			messageBox.Bind<EMessageBoxLogicUnit>(storage.MessageBoxControllerView);

			// Restart data must be set before this scene loads; it is read first and then cleared,
			// so the local copy survives while later scenes see HasData as false.
			var restartDataController = _container.Resolve<ISharedRestartGameDataController>();
			var restartData = restartDataController.Data;
			restartDataController.SetData(null);

			var gameMode = restartData.CurrentGameMode;
			// A game mode with no entry in the max players table throws KeyNotFoundException here.
			var maxPlayersCountInRoom = _container.Resolve<IConfigsProvider<EConfigProperty>>().GetIntegerValue(SelectModeControllerBuilder.maxPlayersCountConfigsDictionary[gameMode]);
			var sceneNavigation = _container.Resolve<ISceneNavigation<ESceneType>>();
			var translator = _container.Resolve<ITranslator>();

			_container.Resolve<INetworkMatchmaking<EGameMode>>().JoinOrCreateRoom(restartData.MapKey, maxPlayersCountInRoom, gameMode,
				new MatchmakingRules().GetSqlFilter(gameMode, maxPlayersCountInRoom),
				_container.Resolve<SharedData>().PlayerDangerInternal, result =>
				{
					if (result)
					{
						// The Polygon mode loads the Polygon scene and every other mode loads the
						// Game scene, both asynchronously.
						sceneNavigation.LoadSceneAsync(gameMode == EGameMode.Polygon ? ESceneType.Polygon : ESceneType.Game);
						return;
					}

					// On failure, the box's OK button loads Login synchronously.
					messageBox.ShowMessage(translator.Get("ERROR"), translator.Get("CONNECTION_FAILED"),
						() => sceneNavigation.LoadScene(ESceneType.Login), translator.Get("OK"));
				});
		}
	}
}
