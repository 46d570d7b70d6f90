using Example;
using System;
using System.IO;
using System.Linq;
using GameCore.Game.Common.Characters.Enums;
using GameCore.Game.Common.InputController.Controllers;
using General.Enums;
using Infrastructures;
using Infrastructures.MonoBehaviorStorages;
using Network.PhotonCloud;
using Shared.Interfaces;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Decals;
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
using ShooterEngine.General.Offerwall.AppRuntime.Controllers;
using ShooterEngine.General.Offerwall.AppRuntime.Interfaces;
using Engine.Extensions.WindowFSM.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Views;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class MatchTests
    {
        private static void RunSeconds(float seconds)
        {
            for (float time = 0; time < seconds; time += 0.1f)
                MonoBehaviour.RunFrame(0.1f);
        }

        /// <summary>Starts the game scene as the game does after the lobby joined a room of the given mode on Map1, with the host's map places.</summary>
        private static (GameInfrastructure, GameMonoBehaviorStorage, Zenject.DiContainer, ICharactersStorage) StartMatch(EGameMode gameMode, Action<GameMonoBehaviorStorage> layOutMap = null, string appRuntimeKept = null)
        {
            PlayerPrefs.DeleteAll();
            if (appRuntimeKept != null)
                PlayerPrefs.SetString("AppRuntimeController.AppRuntimeData", appRuntimeKept);
            Host.RegisterPrefabs();
            var shared = TestScene.Shared();
            // As the first lobby of the run does, this launch is counted.
            var appRuntime = new AppRuntimeController();
            appRuntime.Initialize();
            shared.Bind<IAppRuntime>().FromInstance(appRuntime);
            TestScene.JoinRoom(shared, "Map1", gameMode);
            SceneManager.LoadScene(ESceneType.Game.ToString());
            MonoBehaviour.RunFrame(0f);
            var storage = Host.InScene<GameMonoBehaviorStorage>();
            Host.LayOutMap(storage);
            layOutMap?.Invoke(storage);

            var errors = new StringWriter();
            var stderr = Console.Error;
            Console.SetError(errors);
            var game = new GameInfrastructure(new SharedContainer(shared));
            try { game.Initialization(); }
            finally { Console.SetError(stderr); }
            Assert.Equal("", errors.ToString());
            Assert.Equal("Game", SceneManager.ActiveScene);
            return (game, storage, shared, Host.Field<Zenject.DiContainer>(game, "_container").Resolve<ICharactersStorage>());
        }

        [Fact]
        public void DeathmatchRunsFromSetupThroughDeathAndRespawnToResultsAndBackToLobby()
        {
            // Spawn points far apart, so that each character starts out of every other's reach.
            var (game, storage, shared, characters) = StartMatch(EGameMode.Deathmatch, scene =>
            {
                foreach (var point in scene.SpawnPointProviderPlayerView.SpawnPoints)
                    point.position *= 2.5f;
            });
            string Shown(Component view, string text) => Host.Field<Text>(view, text).text;

            var player = (IPlayer)characters.GetLocalCharacter();
            var bots = characters.GetCharacters().OfType<IBot>().ToList();
            Assert.Equal(9, bots.Count);
            Assert.Equal(9, bots.Select(bot => bot.Nickname).Distinct().Count());
            Assert.NotEqual("Fistattack", player.WeaponsContainer.CurrentWeapon.ToString());
            Assert.Single(player.Inventory.Ammos.GetContainsItems());
            Assert.Equal("100", Host.Field<Text>(storage.PlayerInfoView, "_hpText").text);

            // After the camera's walk, the fade ends with the player on a spawn point, and nobody is close enough to shoot.
            RunSeconds(3f);
            Assert.Contains(storage.SpawnPointProviderPlayerView.SpawnPoints, point => point.position == player.Position);
            Assert.Equal(100, player.Model.Hp);
            Assert.Equal(new Vector2((player.Position.x + 1500) / 3000, 0.5f), Host.Field<RectTransform>(storage.RadarView, "_playerPoint").anchorMin);

            // A bot kills the player from ahead on the right, out of the others' reach: the kill camera
            // names the killer, the feed and the table show the kill, and the indicator points at it.
            var killer = bots[0];
            killer.Model.SetPosition(player.Position + new Vector3(60, 0, 60), true);
            player.Model.TakeDamage(1000, EHitType.Normal, EWeaponType.Melee, 1, killer.Id);
            Assert.Equal(1, killer.StatisticContainer.Kills);
            MonoBehaviour.RunFrame(0.1f);
            Assert.Equal("0", Host.Field<Text>(storage.PlayerInfoView, "_hpText").text);
            Assert.Equal(killer.Nickname, Shown(storage.KillCameraView, "_killerNameText"));
            Assert.Equal((killer.Nickname, player.Nickname), (Shown(storage.GameEventsInfoView, "_killerText"), Shown(storage.GameEventsInfoView, "_victimText")));
            Assert.Equal((killer.Nickname, "1"), (Shown(storage.PlayersTableControllerView, "_nicknameText"), Shown(storage.PlayersTableControllerView, "_killsText")));
            Assert.Equal(360f - 45f, Host.Field<RectTransform>(storage.DamageIndicatorView, "_arrow").localEulerAngles.z, 1);
            RunSeconds(KillCameraController.Duration + 0.5f);
            Assert.False(Host.Field<GameObject>(storage.KillCameraView, "_panel").activeSelf);
            Assert.Equal(100, player.Model.Hp);
            Assert.Equal("100", Host.Field<Text>(storage.PlayerInfoView, "_hpText").text);

            // The round runs out: second place earns its bonus, and the results window opens.
            RunSeconds(301f);
            Assert.True(Host.Field<GameObject>(storage.BattleResultsView, "_window").activeSelf);
            Assert.Equal("#2", Host.Field<Text>(storage.BattleResultsView, "_topRankText").text);
            Assert.Equal("30", Host.Field<Text>(storage.BattleResultsView, "_rewardText").text);
            Assert.Equal(30, PlayerPrefs.GetInt("CurrencyStorage.Soft"));
            Assert.Empty(characters.GetCharacters().OfType<IBot>());

            Host.Field<Button>(storage.BattleResultsView, "_closeButton").onClick.Invoke();
            RunSeconds(1f);
            Assert.Equal("Lobby", SceneManager.ActiveScene);
            Assert.Equal(1, shared.Resolve<SharedData>().GamesCount);
        }

        [Fact]
        public void PlayersHeldShotThroughTheHudKillsTheBotItTurnedToAndALockedInputFiresNoMore()
        {
            var (game, storage, shared, characters) = StartMatch(EGameMode.Deathmatch, scene =>
            {
                foreach (var point in scene.SpawnPointProviderPlayerView.SpawnPoints)
                    point.position *= 2.5f;
            });
            RunSeconds(3f);
            var player = (IPlayer)characters.GetLocalCharacter();
            var weapon = player.WeaponsContainer.CurrentWeapon;

            // Away from the others and the barrels, an unarmed bot stands to the player's right.
            var bot = characters.GetCharacters().OfType<IBot>().First();
            player.Model.SetPosition(new Vector3(0, 0, -500), true);
            bot.Model.SetPosition(new Vector3(10, 0, -500), true);
            bot.AvatarsContainer.AvatarController.SetRotation(Vector3.zero);
            bot.WeaponsContainer.SetCurrentWeapon(null);

            // A drag turns the player to it, and the held shot button fires until it falls.
            var input = storage.InputControllerView;
            Host.Field<TouchArea>(input, "_lookArea").OnDrag(new PointerEventData { delta = new Vector2(90f / GameInputBuilder.TurnSpeed, 0) });
            var shotButton = Host.Field<TouchArea>(input, "_shotButton");
            shotButton.OnPointerDown(new PointerEventData());
            RunSeconds(4f);
            Assert.False(bot.Model.IsLive);
            Assert.Equal("1", Host.Field<Text>(storage.PlayerInfoView, "_killsText").text);
            Assert.True(weapon.Magazine < weapon.Data.Magazine);

            // While a window is open, the held button fires no more.
            var magazine = weapon.Magazine;
            Host.Field<Zenject.DiContainer>(game, "_container").Resolve<IWindowFSM<EGameWindowType>>().Advance(EGameWindowType.InventoryWindow);
            RunSeconds(1f);
            Assert.Equal(magazine, weapon.Magazine);
            shotButton.OnPointerUp(new PointerEventData());

            Host.Field<Zenject.DiContainer>(game, "_container").Resolve<IGameSceneLogic>().ExitGame();
            RunSeconds(1f);
        }

        [Fact]
        public void MatchShowsTheOfferButtonOnTheThirdLaunchAfterTenMinutesOfPlay()
        {
            var (game, storage, shared, characters) = StartMatch(EGameMode.Deathmatch, appRuntimeKept: "{\"NumberLaunch\":2,\"TotalTime\":600,\"Enable\":true}");
            Assert.True(Host.Field<Button>(storage.OfferwallInfoGameView, "_offerwallRewardButton").gameObject.activeInHierarchy);
        }

        [Fact]
        public void PolygonPlacesTheRangeBotsAndBringsBackWhateverFalls()
        {
            var (game, storage, shared, characters) = StartMatch(EGameMode.Polygon);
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
            // The range's decals show each bot's hp, without its name, over its head.
            var decal = Host.Field<Text>(storage.DecalControllerView, "_decalText");
            Assert.Equal(("100", new Vector3(-5, DecalController.HeightOverCharacter, 100)), (decal.text, decal.transform.position));

            // A fallen stand bot stands up again on its own point, and the player's kill is counted.
            var standBot = bots[1];
            standBot.Model.TakeDamage(1000, EHitType.Normal, EWeaponType.Melee, 1, player.Id);
            MonoBehaviour.RunFrame(0.1f);
            Assert.Equal("1", Host.Field<Text>(storage.PlayerInfoView, "_killsText").text);
            RunSeconds(BotSpawnerPolygon.RespawnDelay);
            Assert.Equal(100, standBot.Model.Hp);
            Assert.Equal(5f, standBot.Position.x);

            // The player falls too, and is back on the same place after the fade.
            player.Model.TakeDamage(1000, EHitType.Normal, EWeaponType.Melee, 1, bots[2].Id);
            Assert.False(player.Model.IsLive);
            RunSeconds(1f);
            Assert.Equal(100, player.Model.Hp);
            Assert.Equal(Vector3.zero, player.Position);

            Host.Field<Zenject.DiContainer>(game, "_container").Resolve<IGameSceneLogic>().ExitGame();
            RunSeconds(1f);
            Assert.Equal("Lobby", SceneManager.ActiveScene);
        }
    
        [Fact]
        public void SurvivalFliesJumpsLandsEndsWithTheLastOneStandingAndRestarts()
        {
            var (game, storage, shared, characters) = StartMatch(EGameMode.Survival);
            var container = Host.Field<Zenject.DiContainer>(game, "_container");
            var player = (Player)characters.GetLocalCharacter();
            var bots = characters.GetCharacters().OfType<IBot>().ToList();
            Assert.Equal(29, bots.Count);

            // The landing area: after the camera's walk, the player waits there until the flight.
            RunSeconds(3f);
            Assert.Contains(player.Position.x, new[] { 2000f, 2100f });
            RunSeconds(59f);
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
            Assert.True(Host.Field<GameObject>(storage.BattleResultsView, "_window").activeSelf);
            Assert.Equal("TOP #1", Host.Field<Text>(storage.BattleResultsView, "_topRankText").text);
            Assert.Equal((player.StatisticContainer.Kills * 10 + 100).ToString(), Host.Field<Text>(storage.BattleResultsView, "_rewardText").text);

            // Playing again goes through the Restart scene into a new survival match on the same map.
            Host.Field<Button>(storage.BattleResultsView, "_okButton").onClick.Invoke();
            RunSeconds(1f);
            Assert.Equal("Restart", SceneManager.ActiveScene);
            Host.InScene<LoadingMonoBehaviorStorage>();
            new RestartInfrastructure(new SharedContainer(shared)).Initialization();
            MonoBehaviour.RunFrame(0.1f);
            Assert.Equal("Game", SceneManager.ActiveScene);
            Assert.Equal(("Map1", (object)EGameMode.Survival), (PhotonRoom.Current.MapKey, PhotonRoom.Current.GameMode));
            Assert.False(shared.Resolve<ISharedRestartGameDataController>().HasData);
        }

        [Fact]
        public void SurvivalPlayerTakesADropItemAndHealsWithItsAidKit()
        {
            var (game, storage, shared, characters) = StartMatch(EGameMode.Survival);
            var player = (Player)characters.GetLocalCharacter();
            var input = storage.InputControllerView;
            var actionButton = Host.Field<CanvasGroup>(storage.HudControllerView, "_actionButton");
            RunSeconds(67f);
            Host.Field<Button>(input, "_airdropButton").onClick.Invoke();
            // The farthest bot stays, out of reach; the others fall, so that nobody shoots the player.
            var landing = new Vector3(0, 0, player.Position.z);
            foreach (var bot in characters.GetCharacters().OfType<IBot>().OrderBy(bot => Vector3.Distance(bot.Position, landing)).SkipLast(1).ToList())
                bot.Model.TakeDamage(1000, EHitType.Normal, EWeaponType.Melee, 1, player.Id);
            RunSeconds(11f);
            Assert.Equal(1f, actionButton.alpha);

            // The action button takes all the drop item holds and opens the inventory, where it is listed.
            Host.Field<Button>(input, "_actionButton").onClick.Invoke();
            var aidKit = player.Inventory.AidKits.GetContainsItems().Single();
            Assert.Single(player.Inventory.Ammos.GetContainsItems());
            Assert.Single(player.Inventory.Armors.GetContainsItems());
            Assert.Single(player.Inventory.Grenades.GetContainsItems());
            Assert.True(Host.Field<GameObject>(storage.InventoryWindowView, "_window").activeSelf);
            Assert.EndsWith(aidKit, Host.Field<Text>(storage.InventoryWindowView, "_itemsText").text);
            Assert.Equal("1", Host.Field<Text>(storage.AidKitsView, "_countText").text);
            Assert.Equal(1f, Host.Field<CanvasGroup>(storage.HudControllerView, "_aidKitButton").alpha);
            Host.Field<Button>(storage.InventoryWindowView, "_closeButton").onClick.Invoke();
            MonoBehaviour.RunFrame(0.1f);
            Assert.Equal(0f, actionButton.alpha);

            // Hurt, the player heals by the aid kit as its table says, and has none left.
            player.Model.TakeDamage(80, EHitType.Normal, EWeaponType.Melee, 1, player.Id);
            Host.Field<Button>(input, "_aidKitButton").onClick.Invoke();
            Assert.Equal(aidKit == "Small" ? 20 + 25 : 20 + 75, player.Model.Hp);
            Assert.Equal("0", Host.Field<Text>(storage.AidKitsView, "_countText").text);

            Host.Field<Zenject.DiContainer>(game, "_container").Resolve<IGameSceneLogic>().ExitGame();
            RunSeconds(1f);
        }
    }
}
