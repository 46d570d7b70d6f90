using Engine.Extensions.AudioController.Controllers;
using Engine.Extensions.AudioController.Interfaces;
using Engine.Extensions.ConfigsProvider.Controllers;
using Engine.Extensions.ConfigsProvider.Interfaces;
using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using Network.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameRound.Controller;
using ShooterEngine.GameCore.Game.Common.GameRound.Interfaces;
using ShooterEngine.General.Enums;
using UnityEngine;
using Xunit;
using Zenject;

namespace Game.Tests
{
    /// <summary>A game scene container with the network, settings, audio and round bound as the game binds them, joined to a room.</summary>
    internal static class TestScene
    {
        public static DiContainer Create(string mapKey = "Map")
        {
            PlayerPrefs.DeleteAll();
            var container = new DiContainer();
            new PhotonBootstrapper(container).Bind();
            container.Bind<IUnityResourceProvider>().To<UnityResourceProvider>().AsSingle();
            container.Bind<IConfigsProvider<EConfigProperty>>().To<ConfigsProvider<EConfigProperty>>().AsSingle();
            container.Bind<I2DAudioController>().To<AudioController2D>().AsSingle();
            container.Bind<IAudioController>().To<SimpleAudioController>().AsSingle();
            container.Bind<IGameRoundController>().To<GameRoundController>().AsSingle();

            bool joined = false;
            container.Resolve<INetworkMatchmaking<EGameMode>>().JoinOrCreateRoom(mapKey, 10, EGameMode.Deathmatch, "", 0, ok => joined = ok);
            Assert.True(joined);
            return container;
        }
    }
}
