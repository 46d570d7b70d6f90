/*
 * Builds the lobby's select-mode screen in a Zenject container, with the Photon bootstrapper
 * supplying the network services, and checks what pressing Start does. One test checks the map,
 * mode and player cap of the joined room. The other checks the region and room name used when the
 * best region is slow, and how an unreachable cloud leads through a message box back to Login.
 * SelectModeScene returns the container and two recording views, one for the select-mode screen
 * and one for the message box. The region test writes PhotonNetwork.SettingPath and deletes it in
 * a finally block.
 */
using System.IO;
using System.Collections.Generic;
using Engine.Extensions.ConfigsProvider.Controllers;
using Engine.Extensions.ConfigsProvider.Interfaces;
using Engine.Extensions.SceneNavigation.Controllers;
using Engine.Extensions.SceneNavigation.Interfaces;
using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using Engine.Extensions.WindowController.Controllers;
using Engine.Extensions.WindowFSM.Interfaces;
using Engine.LBV.Controllers;
using Engine.PluginWrappers.Localization.Controllers;
using Engine.PluginWrappers.Localization.Interfaces;
using General.Enums;
using Network.Interfaces;
using Network.PhotonCloud;
using ShooterEngine.GameCore.Lobby.EntitiesBuilders.Builders;
using ShooterEngine.GameCore.Lobby.Enums;
using ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Controllers;
using ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Interfaces;
using ShooterEngine.GameCore.Lobby.Matchmaking.Controllers;
using ShooterEngine.GameCore.Lobby.Matchmaking.Interafeces;
using ShooterEngine.GameCore.Lobby.SelectMode.Controllers;
using ShooterEngine.GameCore.Lobby.SelectMode.Enums;
using ShooterEngine.GameCore.Lobby.SelectMode.Interfaces;
using ShooterEngine.GameCore.Shared;
using ShooterEngine.General.Enums;
using ShooterEngine.General.MessageBox.Controllers;
using ShooterEngine.General.MessageBox.Enums;
using ShooterEngine.General.MessageBox.Interfaces;
using ShooterEngine.General.WindowFSM.Controllers;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Zenject;

namespace Game.Tests
{
    public class SelectModeTests
    {
        [Fact]
        public void StartingAModeJoinsARoomOnAnEnabledMapAndLoadsTheMatch()
        {
            // Only the select-mode view is needed here. After Build it holds a single entry:
            // Polygon, not visible.
            var (_, view, _) = SelectModeScene();
            Assert.Equal(new KeyValuePair<EGameMode, bool>(EGameMode.Polygon, false), Assert.Single(view.Values));

            // Starting Deathmatch and running one frame loads the Game scene, in a room on Map1
            // that allows 10 players.
            view.Press(ESelectModeLogicUnit.StartGamePress, EGameMode.Deathmatch);
            MonoBehaviour.RunFrame(0.1f);

            Assert.Equal("Game", SceneManager.ActiveScene);
            Assert.Equal("Map1", PhotonRoom.Current.MapKey);
            Assert.Equal(EGameMode.Deathmatch, PhotonRoom.Current.GameMode);
            Assert.Equal(10, PhotonRoom.Current.MaxPlayers);
        }

        [Fact]
        public void HighPingOfTheBestRegionGoesToANumberedRoomAndAnUnreachableCloudBackToLogin()
        {
            var (container, view, messageBoxView) = SelectModeScene();
            var connector = container.Resolve<INetworkConnector>();
            // These are the candidate regions for ConnectToBestServer. The us entry in the
            // settings is not among them.
            var regions = new[] { CloudRegionCode.asia, CloudRegionCode.ru, CloudRegionCode.eu };
            try
            {
                // Of the listed candidates, asia reads 900 and ru 350, so ru is expected to be
                // chosen. The expected room name is Room followed by four digits.
                File.WriteAllText(PhotonNetwork.SettingPath, "us=50,asia=900,ru=350");
                connector.ConnectToBestServer(regions);
                // The Lobby scene is loaded before pressing Start, so the change to Game can be
                // observed.
                SceneManager.LoadScene(ESceneType.Lobby.ToString());
                view.Press(ESelectModeLogicUnit.StartGamePress, EGameMode.Deathmatch);
                MonoBehaviour.RunFrame(0.1f);
                Assert.Equal(CloudRegionCode.ru, PhotonNetwork.CloudRegion);
                Assert.Matches(@"^Room\d{4}$", connector.RoomName);
                Assert.Equal("Game", SceneManager.ActiveScene);

                // After disconnecting and rewriting the settings as unreachable, the connector
                // stays unconnected after the next ConnectToBestServer.
                connector.Disconnect();
                File.WriteAllText(PhotonNetwork.SettingPath, "unreachable");
                connector.ConnectToBestServer(regions);
                Assert.False(connector.IsConnected);
                SceneManager.LoadScene(ESceneType.Lobby.ToString());
                // Pressing Start while unconnected shows exactly one message box, and cancelling
                // it loads Login on the next frame.
                view.Press(ESelectModeLogicUnit.StartGamePress, EGameMode.Deathmatch);
                Assert.Equal(EMessageBoxLogicUnit.Show, Assert.Single(messageBoxView.Received));
                messageBoxView.Press(EMessageBoxLogicUnit.CancelButtonPressed);
                MonoBehaviour.RunFrame(0.1f);
                Assert.Equal("Login", SceneManager.ActiveScene);
            }
            finally
            {
                // This runs even when an assertion fails, so the settings file never carries into
                // other tests.
                File.Delete(PhotonNetwork.SettingPath);
            }
        }

        /// <summary>
        /// Order matters here: the views are bound and map info is loaded before the builder runs.
        /// </summary>
        private static (DiContainer, RecordingView<ESelectModeLogicUnit>, RecordingView<EMessageBoxLogicUnit>) SelectModeScene()
        {
            PlayerPrefs.DeleteAll();
            // Resets the static current room so one test's room cannot satisfy another test's
            // assertions.
            PhotonRoom.Current = null;
            var container = new DiContainer();
            // The Photon bootstrapper supplies the network bindings, including the
            // INetworkConnector that the region test resolves.
            new PhotonBootstrapper(container).Bind();
            container.Bind<IUnityResourceProvider>().To<UnityResourceProvider>().AsSingle();
            container.Bind<IConfigsProvider<EConfigProperty>>().To<ConfigsProvider<EConfigProperty>>().AsSingle();
            container.Bind<ISceneNavigation<ESceneType>>().To<SceneNavigation<ESceneType>>().AsSingle();
            container.Bind<ITranslator>().FromInstance(new I2TranslateController(() => "English", language => { }));
            container.Bind<SharedData>().AsSingle();
            container.Bind<IMessageBox>().To<MessageBoxController>().AsSingle();
            container.Bind<IMapInfoDataProvider>().To<MapInfoDataProvider>().AsSingle();
            container.Bind<IMatchmakingRules>().To<MatchmakingRules>().AsSingle();
            // The lobby window FSM is bound as a ready instance that wraps a game window
            // controller.
            container.Bind<IWindowFSM<ELobbyWindowType>>().FromInstance(new LobbyWindowFsm(new WindowControllerGame<ELobbyWindowType>()));
            container.Bind<ISelectModeController>().To<SelectModeController>().AsSingle();
            container.Bind<ISelectModeControllerBuilder>().To<SelectModeControllerBuilder>().AsSingle();

            // The select-mode view is built with SetGameModeVisible. The message box view below is
            // built with Show, the unit the region test counts.
            var view = new RecordingView<ESelectModeLogicUnit>(ESelectModeLogicUnit.SetGameModeVisible);
            ((SelectModeController)container.Resolve<ISelectModeController>()).Bind(view);
            var messageBoxView = new RecordingView<EMessageBoxLogicUnit>(EMessageBoxLogicUnit.Show);
            container.Resolve<IMessageBox>().Bind(messageBoxView);
            container.Resolve<IMapInfoDataProvider>().LoadData("Jsons/MapsInfo");
            container.Resolve<ISelectModeControllerBuilder>().Build();
            return (container, view, messageBoxView);
        }
    }
}
