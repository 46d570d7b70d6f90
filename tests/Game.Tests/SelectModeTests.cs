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
            PlayerPrefs.DeleteAll();
            PhotonRoom.Current = null;
            var container = new DiContainer();
            new PhotonBootstrapper(container).Bind();
            container.Bind<IUnityResourceProvider>().To<UnityResourceProvider>().AsSingle();
            container.Bind<IConfigsProvider<EConfigProperty>>().To<ConfigsProvider<EConfigProperty>>().AsSingle();
            container.Bind<ISceneNavigation<ESceneType>>().To<SceneNavigation<ESceneType>>().AsSingle();
            container.Bind<ITranslator>().FromInstance(new I2TranslateController(() => "English", language => { }));
            container.Bind<SharedData>().AsSingle();
            container.Bind<IMessageBox>().To<MessageBoxController>().AsSingle();
            container.Bind<IMapInfoDataProvider>().To<MapInfoDataProvider>().AsSingle();
            container.Bind<IMatchmakingRules>().To<MatchmakingRules>().AsSingle();
            container.Bind<IWindowFSM<ELobbyWindowType>>().FromInstance(new LobbyWindowFsm(new WindowControllerGame<ELobbyWindowType>()));
            container.Bind<ISelectModeController>().To<SelectModeController>().AsSingle();
            container.Bind<ISelectModeControllerBuilder>().To<SelectModeControllerBuilder>().AsSingle();

            var view = new RecordingView<ESelectModeLogicUnit>(ESelectModeLogicUnit.SetGameModeVisible);
            ((SelectModeController)container.Resolve<ISelectModeController>()).Bind(view);
            container.Resolve<IMessageBox>().Bind(new RecordingView<EMessageBoxLogicUnit>());
            container.Resolve<IMapInfoDataProvider>().LoadData("Jsons/MapsInfo");
            container.Resolve<ISelectModeControllerBuilder>().Build();
            Assert.Equal(new KeyValuePair<EGameMode, bool>(EGameMode.Polygon, false), Assert.Single(view.Values));

            SceneManager.LoadScene(ESceneType.Lobby.ToString());
            view.Press(ESelectModeLogicUnit.StartGamePress, EGameMode.Deathmatch);

            Assert.Equal("Game", SceneManager.ActiveScene);
            Assert.Equal("Map1", PhotonRoom.Current.MapKey);
            Assert.Equal(EGameMode.Deathmatch, PhotonRoom.Current.GameMode);
            Assert.Equal(10, PhotonRoom.Current.MaxPlayers);
        }
    }
}
