using Engine.Extensions.AudioController.Controllers;
using Engine.Extensions.AudioController.Interfaces;
using Engine.Extensions.ConfigsProvider.Controllers;
using Engine.Extensions.ConfigsProvider.Interfaces;
using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using Engine.Extensions.WindowController.Controllers;
using Engine.Extensions.WindowController.Interfaces;
using Engine.Extensions.WindowFSM.Interfaces;
using Engine.PluginWrappers.Localization.Controllers;
using Engine.PluginWrappers.Localization.Interfaces;
using GameCore.Game.Common.InputController.Controllers;
using General.Enums;
using Infrastructures;
using Network.Interfaces;
using Network.PhotonCloud;
using ShooterEngine.GameCore.Game.Common.GameRound.Controller;
using ShooterEngine.GameCore.Game.Common.GameRound.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;
using ShooterEngine.General.AnalyticsEvents.Controllers;
using ShooterEngine.General.AnalyticsEvents.Interfaces;
using ShooterEngine.General.Enums;
using ShooterEngine.General.WindowFSM.Controllers;
using UnityEngine;
using Xunit;
using Zenject;

namespace Game.Tests
{
    /// <summary>The run starts with no PlayerPrefs, whatever an earlier run left in the prefs file.</summary>
    internal static class NoKeptPrefs
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Clear() => PlayerPrefs.DeleteAll();
    }

    /// <summary>A game scene container with the network, settings, audio and round bound as the game binds them, joined to a room.</summary>
    internal static class TestScene
    {
        public static DiContainer Create(string mapKey = "Map")
        {
            PlayerPrefs.DeleteAll();
            PhotonRoom.All.Clear();
            PhotonRoom.Current = null;
            var container = new DiContainer();
            new PhotonBootstrapper(container).Bind();
            container.Bind<IUnityResourceProvider>().To<UnityResourceProvider>().AsSingle();
            container.Bind<IConfigsProvider<EConfigProperty>>().To<ConfigsProvider<EConfigProperty>>().AsSingle();
            container.Bind<I2DAudioController>().To<AudioController2D>().AsSingle();
            container.Bind<IAudioController>().To<SimpleAudioController>().AsSingle();
            container.Bind<IGameRoundController>().To<GameRoundController>().AsSingle();

            JoinRoom(container, mapKey, EGameMode.Deathmatch);
            return container;
        }

        /// <summary>Joins a room of ten for the mode on the map, as the lobby's mode select does.</summary>
        public static void JoinRoom(DiContainer container, string mapKey, EGameMode gameMode)
        {
            bool joined = false;
            container.Resolve<INetworkMatchmaking<EGameMode>>().JoinOrCreateRoom(mapKey, 10, gameMode, "", 0, ok => joined = ok);
            Assert.True(joined);
        }

        /// <summary>The services every scene shares, as the game's start binds them, with no room yet.</summary>
        public static DiContainer Shared()
        {
            PhotonRoom.All.Clear();
            PhotonRoom.Current = null;
            return SceneEntryPoint.CreateSharedContainer();
        }

        /// <summary>Adds analytics, translation, input and the window state machine, as the game scene binds them.</summary>
        public static DiContainer WithWindows(this DiContainer container)
        {
            container.Bind<IAnalyticsEvents>().To<AnalyticsEvents>().AsSingle();
            container.Bind<ITranslator>().FromInstance(new I2TranslateController(() => "English", language => { }));
            container.Bind<IInputController>().To<InputController>().AsSingle();
            var windowController = new WindowControllerGame<EGameWindowType>();
            container.Bind<IWindowController<EGameWindowType>>().FromInstance(windowController);
            container.Bind<IWindowFSM<EGameWindowType>>().FromInstance(new GameWindowFsm(windowController, container.Resolve<IInputController>()));
            return container;
        }
    }
}
