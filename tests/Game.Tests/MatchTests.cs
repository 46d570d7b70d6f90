using System;
using System.IO;
using System.Linq;
using GameCore.Game.Common.Characters.Enums;
using GameCore.Game.Common.InputController.Controllers;
using General.Enums;
using Infrastructures;
using Infrastructures.MonoBehaviorStorages;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Controller;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameSceneLogic.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Enums;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Enums;
using ShooterEngine.GameCore.Game.Common.KillCamera.Controller;
using ShooterEngine.GameCore.Game.Polygon.Operations.Implementations;
using ShooterEngine.GameCore.Shared;
using ShooterEngine.General.Enums;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    public class MatchTests
    {
        /// <summary>A soldier skin as the project ships it: an animated, solid body with its camera and weapon points.</summary>
        internal static void RegisterSkinPrefab(string skinName)
        {
            var prefab = new GameObject(skinName);
            prefab.AddComponent<Rigidbody>();
            prefab.AddComponent<Collider>();
            prefab.AddComponent<Animator>();
            prefab.AddComponent<SkinnedMeshRenderer>();
            prefab.AddComponent<AvatarTransformPoints>();
            foreach (var key in new[] { ETransformPointKeys.FirstPersonWeaponPivot, ETransformPointKeys.ThirdPersonWeaponPivot, ETransformPointKeys.CameraParent, ETransformPointKeys.ThirdPersonBackWeaponPoint })
                new GameObject(key.ToString()).transform.SetParent(prefab.transform);
            prefab.SetActive(false);
            Resources.Register(skinName, prefab);
        }

        private static void RunSeconds(float seconds)
        {
            for (float time = 0; time < seconds; time += 0.1f)
                MonoBehaviour.RunFrame(0.1f);
        }

        /// <summary>Starts the game scene as the game does after the lobby joined a room of the given mode on Map1, with the map's places laid out by the caller.</summary>
        private static (GameInfrastructure, GameMonoBehaviorStorage, Zenject.DiContainer, ICharactersStorage) StartMatch(EGameMode gameMode, Action<GameMonoBehaviorStorage> layOutMap)
        {
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetString("SkinName", "Soldier");
            RegisterSkinPrefab("Soldier");
            RegisterSkinPrefab("TrainingSoldier");
            foreach (var weaponName in new[] { "Fistattack", "M249", "SCARb", "MGLMK1S", "M82A1", "BenelliM4" })
                TestScene.RegisterWeaponPrefab(weaponName);
            var shared = TestScene.Shared();
            TestScene.JoinRoom(shared, "Map1", gameMode);
            SceneManager.LoadScene(ESceneType.Game.ToString());
            // The game scene holds one storage; an earlier match's is gone with its scene.
            for (var old = Object.FindObjectOfType<GameMonoBehaviorStorage>(); old != null; old = Object.FindObjectOfType<GameMonoBehaviorStorage>())
                Object.Destroy(old.gameObject);
            var storage = TestScene.InScene<GameMonoBehaviorStorage>();
            layOutMap(storage);

            var errors = new StringWriter();
            var stderr = Console.Error;
            Console.SetError(errors);
            var game = new GameInfrastructure(new SharedContainer(shared));
            try { game.Initialization(); }
            finally { Console.SetError(stderr); }
            Assert.Equal("", errors.ToString());
            Assert.Equal("Game", SceneManager.ActiveScene);
            return (game, storage, shared, TestScene.Field<Zenject.DiContainer>(game, "_container").Resolve<ICharactersStorage>());
        }

        private static Transform Point(float x, float z)
        {
            var point = new GameObject($"Point {x} {z}").transform;
            point.position = new Vector3(x, 0, z);
            return point;
        }

        [Fact]
        public void DeathmatchRunsFromSetupThroughDeathAndRespawnToResultsAndBackToLobby()
        {
            // Spawn points far apart, so that each character starts out of every other's reach.
            var (game, storage, shared, characters) = StartMatch(EGameMode.Deathmatch, scene =>
                scene.SpawnPointProviderPlayerView.SpawnPoints = Enumerable.Range(0, 12).Select(i => Point(i * 100, 0)).ToArray());

            var player = (IPlayer)characters.GetLocalCharacter();
            var bots = characters.GetCharacters().OfType<IBot>().ToList();
            Assert.Equal(9, bots.Count);
            Assert.Equal(9, bots.Select(bot => bot.Nickname).Distinct().Count());
            Assert.NotEqual("Fistattack", player.WeaponsContainer.CurrentWeapon.ToString());
            Assert.Single(player.Inventory.Ammos.GetContainsItems());
            Assert.Equal("100", TestScene.Field<Text>(storage.PlayerInfoView, "_hpText").text);

            // The fade ends with the player on a spawn point, and nobody is close enough to shoot.
            RunSeconds(1f);
            Assert.Contains(storage.SpawnPointProviderPlayerView.SpawnPoints, point => point.position == player.Position);
            Assert.Equal(100, player.Model.Hp);

            // A bot kills the player: the kill camera holds, then the player is back at full health.
            var killer = bots[0];
            player.Model.TakeDamage(1000, EHitType.Normal, EWeaponType.Melee, 1, killer.Id);
            Assert.Equal(1, killer.StatisticContainer.Kills);
            MonoBehaviour.RunFrame(0.1f);
            Assert.Equal("0", TestScene.Field<Text>(storage.PlayerInfoView, "_hpText").text);
            RunSeconds(KillCameraController.Duration + 0.5f);
            Assert.Equal(100, player.Model.Hp);
            Assert.Equal("100", TestScene.Field<Text>(storage.PlayerInfoView, "_hpText").text);

            // The round runs out: second place earns its bonus, and the results window opens.
            RunSeconds(301f);
            Assert.True(TestScene.Field<GameObject>(storage.BattleResultsView, "_window").activeSelf);
            Assert.Equal("#2", TestScene.Field<Text>(storage.BattleResultsView, "_topRankText").text);
            Assert.Equal("30", TestScene.Field<Text>(storage.BattleResultsView, "_rewardText").text);
            Assert.Equal(30, PlayerPrefs.GetInt("CurrencyStorage.Soft"));
            Assert.Empty(characters.GetCharacters().OfType<IBot>());

            TestScene.Field<Button>(storage.BattleResultsView, "_closeButton").onClick.Invoke();
            RunSeconds(1f);
            Assert.Equal("Lobby", SceneManager.ActiveScene);
            Assert.Equal(1, shared.Resolve<SharedData>().GamesCount);
        }

        [Fact]
        public void PolygonPlacesTheRangeBotsAndBringsBackWhateverFalls()
        {
            var (game, storage, shared, characters) = StartMatch(EGameMode.Polygon, scene =>
            {
                var range = scene.SpawnPointProviderPolygonView;
                range.PlayerPoint = Point(0, 0);
                range.StandPoints = new[] { Point(-5, 100), Point(5, 100) };
                range.AreaPoints = new[] { Point(0, 200) };
                var ways = new GameObject("Ways").transform;
                foreach (var x in new[] { 300, 310, 320, 330 })
                    Point(x, 300).SetParent(ways);
                range.WayPointsGroups = new[] { ways };
            });
            var player = (IPlayer)characters.GetLocalCharacter();
            var bots = characters.GetCharacters().OfType<IBot>().ToList();
            Assert.Equal(new[] { "StandBot 1", "StandBot 2", "AreaBot 1", "WayBot 1", "WayBot 2" }, bots.Select(bot => bot.Nickname));
            Assert.Equal(new[] { -5f, 5f, 0f, 300f, 320f }, bots.Select(bot => bot.Position.x));
            Assert.True(bots[2].Inventory.Ammos.GetContainsItems().Single().Data.Quantity > 999999);

            // After the fade the player stands on the range's place, looking through the avatar's eyes.
            RunSeconds(1f);
            Assert.Equal(Vector3.zero, player.Position);
            Assert.Equal(ECameraControllerType.FirstPerson, ((Player)player).CameraControllerType);
            Assert.Equal(ETransformPointKeys.CameraParent.ToString(), Camera.main.transform.parent.name);

            // A fallen stand bot stands up again on its own point, and the player's kill is counted.
            var standBot = bots[1];
            standBot.Model.TakeDamage(1000, EHitType.Normal, EWeaponType.Melee, 1, player.Id);
            MonoBehaviour.RunFrame(0.1f);
            Assert.Equal("1", TestScene.Field<Text>(storage.PlayerInfoView, "_killsText").text);
            RunSeconds(BotSpawnerPolygon.RespawnDelay);
            Assert.Equal(100, standBot.Model.Hp);
            Assert.Equal(5f, standBot.Position.x);

            // The player falls too, and is back on the same place after the fade.
            player.Model.TakeDamage(1000, EHitType.Normal, EWeaponType.Melee, 1, bots[2].Id);
            Assert.False(player.Model.IsLive);
            RunSeconds(1f);
            Assert.Equal(100, player.Model.Hp);
            Assert.Equal(Vector3.zero, player.Position);

            TestScene.Field<Zenject.DiContainer>(game, "_container").Resolve<IGameSceneLogic>().ExitGame();
            RunSeconds(1f);
            Assert.Equal("Lobby", SceneManager.ActiveScene);
        }
    
        [Fact]
        public void SurvivalFliesJumpsLandsAndEndsWithTheLastOneStanding()
        {
            var (game, storage, shared, characters) = StartMatch(EGameMode.Survival, scene =>
            {
                scene.SpawnPointProviderLandingAreaView.SpawnPoints = new[] { Point(2000, 0), Point(2100, 0) };
                scene.SpawnPointProviderAirplaneView.SpawnPoints = new[] { Point(0, -500), Point(0, 500) };
                foreach (var point in scene.SpawnPointProviderAirplaneView.SpawnPoints)
                    point.position += Vector3.up * 200;
            });
            var container = TestScene.Field<Zenject.DiContainer>(game, "_container");
            var player = (Player)characters.GetLocalCharacter();
            var bots = characters.GetCharacters().OfType<IBot>().ToList();
            Assert.Equal(29, bots.Count);

            // The landing area: the player waits there until the flight.
            RunSeconds(1f);
            Assert.Contains(player.Position.x, new[] { 2000f, 2100f });
            RunSeconds(61f);
            Assert.Equal(ECameraControllerType.AirplaneCamera, player.CameraControllerType);

            // Over the jump area, a fifth of the way from either end, the bots drop; all but one are shot before the player jumps.
            RunSeconds(5f);
            Assert.All(bots, bot => Assert.True(Mathf.Abs(Mathf.Abs(bot.Position.z) - 300) < 100 && bot.Position.y == 0));
            var survivor = bots.First(bot => bot.Model.IsLive);
            foreach (var bot in bots.Where(bot => bot != survivor))
                bot.Model.TakeDamage(1000, EHitType.Normal, EWeaponType.Melee, 1, player.Id);
            ((InputController)container.Resolve<IInputController>()).PressButton(EInputEvents.AirdropButton);
            Assert.Equal(ECameraControllerType.ThirdPerson, player.CameraControllerType);
            Assert.True(player.Position.y > 100);

            // The parachute brings the player down, and the last bot falls: the player wins.
            RunSeconds(11f);
            Assert.Equal(0f, player.Position.y);
            Assert.Equal(ECameraControllerType.FirstPerson, player.CameraControllerType);
            Assert.True(player.Model.IsLive);
            survivor.Model.TakeDamage(1000, EHitType.Normal, EWeaponType.Melee, 1, player.Id);
            RunSeconds(1f);
            Assert.True(TestScene.Field<GameObject>(storage.BattleResultsView, "_window").activeSelf);
            Assert.Equal("TOP #1", TestScene.Field<Text>(storage.BattleResultsView, "_topRankText").text);
            Assert.Equal((player.StatisticContainer.Kills * 10 + 100).ToString(), TestScene.Field<Text>(storage.BattleResultsView, "_rewardText").text);

            TestScene.Field<Button>(storage.BattleResultsView, "_closeButton").onClick.Invoke();
            RunSeconds(1f);
            Assert.Equal("Lobby", SceneManager.ActiveScene);
        }
    }
}
