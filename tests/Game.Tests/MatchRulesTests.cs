/*
 * Exercises match rules on directly built objects instead of a loaded match. Kills are credited
 * through character events. Deathmatch rank and reward, survival rank and danger, the shrinking
 * death area, the kill camera, the airplane's jump-area reports and hit and invulnerability timing
 * are checked in turn. The last test covers the JSON data providers that name bots, describe
 * weapons and lay out the HUD. Timed parts advance through MonoBehaviour.RunFrame, and each test
 * that creates an event mediator disposes it at the end.
 */
using Example;
using System;
using System.Collections.Generic;
using System.Linq;
using Engine.Extensions.Unity.UnityApi.Controllers;
using Engine.Extensions.Unity.UnityEventMediator.Interfaces;
using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.LBV.Controllers;
using GameCore.Game.Common.Inventory.Weapons.Weapon.Controllers;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Controllers;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Implementations;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage;
using ShooterEngine.GameCore.Game.Common.Characters.Containers;
using ShooterEngine.GameCore.Game.Common.HudController.Controllers;
using ShooterEngine.GameCore.Game.Common.HudController.Enums;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Implementations;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Enums;
using ShooterEngine.GameCore.Game.Common.FollowingCamera.Controllers;
using ShooterEngine.GameCore.Game.Common.FollowingCamera.Views;
using ShooterEngine.GameCore.Game.Common.KillCamera.Controller;
using ShooterEngine.GameCore.Game.Common.KillCamera.View;
using ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Implementations;
using ShooterEngine.GameCore.Game.Deathmatch.RankCalculator.Implementations;
using ShooterEngine.GameCore.Game.Deathmatch.RewardCalculator.Implementations;
using ShooterEngine.GameCore.Game.DangerCalculator.Implementations;
using ShooterEngine.GameCore.Game.Survival.DeathArea.Controllers;
using ShooterEngine.GameCore.Game.Survival.DeathArea.Views;
using ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Controllers;
using ShooterEngine.GameCore.Game.Survival.RankCalculator.Implementations;
using ShooterEngine.GameCore.Shared;
using Engine.Extensions.ConfigsProvider.Interfaces;
using Engine.Extensions.ConfigsProvider.Controllers;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class MatchRulesTests
    {
        /// <summary>
        /// A new UnityAPI per call gives each test its own mediator.
        /// </summary>
        private static IUnityEventMediator Mediator() => new UnityAPI().CreateEventMediator();

        /// <summary>
        /// 1000 damage is meant to exceed any character's hp, so one call is a kill; the last
        /// argument is the killer's id, which decides who is credited.
        /// </summary>
        private static void Kill(IBot victim, IBot killer) =>
            victim.Model.TakeDamage(1000, EHitType.Normal, EWeaponType.Melee, 1, killer.Id);

        /// <summary>
        /// The local player has id 7; rank, reward and danger are all worked out for this
        /// character.
        /// </summary>
        private static FakePlayer LocalPlayer() => new FakePlayer { Id = 7, IsLocal = true };

        [Fact]
        public void KillsAreCreditedToTheKillerAndRankAndRewardFollowThem()
        {
            var storage = new CharactersStorage();
            var bots = new BotFactory(new InventoryFactory());
            var a = bots.CreateBot("a");
            var b = bots.CreateBot("b");
            var player = LocalPlayer();
            storage.AddCharacter(player);
            storage.AddCharacter(a);
            var events = new CharacterEvents(storage);
            // Events initialise after the player and a are stored but before b, yet b's kill still
            // counts, so characters added later are picked up as well.
            events.Initialize();
            storage.AddCharacter(b);

            Kill(a, b);
            // b killing itself adds nothing, so b ends with one kill and a with none.
            Kill(b, b);
            Assert.Equal(1, b.StatisticContainer.Kills);
            Assert.Equal(0, a.StatisticContainer.Kills);

            var rank = new RankCalculatorDeathmatch(storage);
            var reward = new RewardCalculatorDeathmatch(rank);
            reward.Initialize(player);
            // With 0 kills behind b's 1, the player ranks 2nd, and second place pays 30.
            Assert.Equal(2, rank.CalculateRank());
            Assert.Equal(30, reward.CalculateReward());

            player.StatisticContainer.AddKill();
            // At 1 kill the player ties b and ranks 1st; 60 is written as 10 for the kill plus 50
            // for first place, and the 10 left at rank 4 with that same kill matches this split.
            Assert.Equal(1, rank.CalculateRank());
            Assert.Equal(10 + 50, reward.CalculateReward());

            // Three bots with two kills each move ahead of the player's one kill, pushing it from
            // 1st to 4th.
            var cut = new[] { bots.CreateBot("c"), bots.CreateBot("d"), bots.CreateBot("e") };
            foreach (var bot in cut)
            {
                bot.StatisticContainer.AddKill();
                bot.StatisticContainer.AddKill();
                storage.AddCharacter(bot);
            }
            Assert.Equal(4, rank.CalculateRank());
            Assert.Equal(10, reward.CalculateReward());
        }

        [Fact]
        public void SurvivalRanksBehindTheLivingAndDangerNeverDropsBelowZero()
        {
            // Clearing PlayerPrefs and using a fresh SharedData keep saved state from earlier runs
            // out of the danger values.
            PlayerPrefs.DeleteAll();
            var storage = new CharactersStorage();
            var bots = new BotFactory(new InventoryFactory());
            var player = LocalPlayer();
            storage.AddCharacter(player);
            var living = new[] { bots.CreateBot("a"), bots.CreateBot("b") };
            var fallen = bots.CreateBot("c");
            foreach (var bot in living.Append(fallen))
                storage.AddCharacter(bot);
            Kill(fallen, living[0]);
            var rank = new RankCalculatorSurvival(storage);
            var danger = new DangerCalculator(rank, new SharedData());
            danger.Initialize(player);

            // The fallen bot doesn't count ahead of the player: two living bots put it 3rd, with
            // internal danger 1 and public danger 0.
            Assert.Equal(3, rank.CalculateRank());
            Assert.Equal(1, danger.GetInternalDanger());
            Assert.Equal(0, danger.GetPublicDanger());

            foreach (var bot in Enumerable.Range(0, 5).Select(i => bots.CreateBot("x" + i)))
                storage.AddCharacter(bot);
            // Five more living bots give rank 8, and internal danger stays at 0 rather than going
            // below it.
            Assert.Equal(8, rank.CalculateRank());
            Assert.Equal(0, danger.GetInternalDanger());

            foreach (var bot in storage.GetCharacters().OfType<IBot>().ToList())
                Kill(bot, bot);
            for (var i = 0; i < 5; i++)
                player.StatisticContainer.AddKill();
            Assert.Equal(1, rank.CalculateRank());
            Assert.Equal(13, danger.GetInternalDanger());
            Assert.Equal(1, danger.GetPublicDanger());
        }

        [Fact]
        public void DeathAreaWaitsThenShrinksAndHurtsOnlyThoseOutside()
        {
            var storage = new CharactersStorage();
            // inside is 10 units from the origin and edge 110; from the view at z 20 they are
            // about 22 and 90. By radius 75 only edge is outside, whichever point is taken.
            var inside = new FakeCharacter(new Vector3(10, 0, 0), 100) { Id = 1 };
            var edge = new FakeCharacter(new Vector3(0, 0, 110), 100) { Id = 2 };
            storage.AddCharacter(inside);
            storage.AddCharacter(edge);
            var data = new DeathAreaDataProvider(new UnityResourceProvider());
            data.LoadData("Jsons/DeathArea");
            var mediator = Mediator();
            var area = new DeathAreaController(mediator, data, storage);
            var view = new GameObject("DeathArea").AddComponent<DeathAreaView>();
            view.transform.position = new Vector3(0, 0, 20);
            area.Bind(view);
            // The starting radius of 100 holds for the first 60 seconds (600 frames of 0.1 s), and
            // no damage is dealt in that time.
            area.Initialize(100f);
            area.Run();

            for (var i = 0; i < 600; i++)
                MonoBehaviour.RunFrame(0.1f);
            Assert.Equal(100f, area.Radius, 3);
            Assert.Equal(100, edge.Model.Hp);

            // Thirty more seconds bring the radius to 75 and the view's x scale to 150, twice the
            // radius. Edge's hp falls into 81–83 while inside is untouched.
            for (var i = 0; i < 300; i++)
                MonoBehaviour.RunFrame(0.1f);
            Assert.Equal(75f, area.Radius, 1);
            Assert.Equal(150f, view.transform.localScale.x, 1);
            Assert.InRange(edge.Model.Hp, 81, 83);
            Assert.Equal(100, inside.Model.Hp);

            // After Dispose, a 10-second frame must leave the radius as it was, so disposing stops
            // the shrinking.
            area.Dispose();
            var radius = area.Radius;
            MonoBehaviour.RunFrame(10f);
            Assert.Equal(radius, area.Radius);
            mediator.Dispose();
        }

        [Fact]
        public void KillCameraFollowsAndNamesTheKillerAndHandsBackOnceAfterItsTime()
        {
            var storage = new CharactersStorage();
            var player = LocalPlayer();
            var killer = new FakeCharacter(new Vector3(0, 0, 10), 100) { Id = 3 };
            storage.AddCharacter(player);
            storage.AddCharacter(killer);
            var mediator = Mediator();
            var followingCamera = new FollowingCameraController();
            followingCamera.Bind(Camera.main.gameObject.AddComponent<FollowingCameraView>());
            var killCamera = new KillCameraController(mediator, storage, followingCamera);
            var view = Host.InScene<KillCameraView>();
            killCamera.Bind(view);
            killCamera.Initialize(player);
            // replaced counts the first OnDie callback, which the second call supersedes, so only
            // finished may ever fire.
            int finished = 0, replaced = 0;

            killCamera.OnDie(killer.Id, "M249", true, () => replaced++);
            killCamera.OnDie(killer.Id, "M249", true, () => finished++);
            // The killer stands straight ahead along +z, so the camera faces Vector3.forward.
            Assert.Equal(Quaternion.LookRotation(Vector3.forward), Camera.main.transform.rotation);
            Assert.Equal("fake", Host.Field<Text>(view, "_killerNameText").text);
            Assert.Equal("M249", Host.Field<Text>(view, "_weaponNameText").text);
            // Half a second before Duration the panel is still shown and nothing has finished. The
            // next 1-second frame passes Duration, and the extra full-Duration frame checks that
            // finished doesn't fire a second time.
            MonoBehaviour.RunFrame(KillCameraController.Duration - 0.5f);
            Assert.Equal(0, finished);
            Assert.True(Host.Field<GameObject>(view, "_panel").activeSelf);
            MonoBehaviour.RunFrame(1f);
            MonoBehaviour.RunFrame(KillCameraController.Duration);
            Assert.Equal(1, finished);
            Assert.Equal(0, replaced);
            Assert.False(Host.Field<GameObject>(view, "_panel").activeSelf);
            mediator.Dispose();
        }

        [Fact]
        public void AirplaneReportsEnteringAndLeavingTheJumpAreaOnce()
        {
            var mediator = Mediator();
            // A 1000-unit flight along z at a height of 200.
            var start = new SpawnPointInfo { Position = new Vector3(0, 200, 0), Id = "a" };
            var finish = new SpawnPointInfo { Position = new Vector3(0, 200, 1000), Id = "b" };
            var airplane = new AirplaneController(start, finish, mediator);
            var reports = new List<bool>();
            airplane.OnJumpArea += reports.Add;

            // No report comes in the first 3 seconds. By 5 seconds the entry is reported with
            // true, and the jump point sits at z 250, a quarter of the route.
            MonoBehaviour.RunFrame(3f);
            Assert.Empty(reports);
            MonoBehaviour.RunFrame(2f);
            Assert.Equal(new[] { true }, reports);
            Assert.Equal(new Vector3(0, 200, 250), airplane.GetJumpPoint().Position);
            // Twenty more 1-second frames take the airplane to the finish, with a single false
            // reported on leaving.
            for (var i = 0; i < 20; i++)
                MonoBehaviour.RunFrame(1f);
            Assert.Equal(new[] { true, false }, reports);
            Assert.Equal(finish.Position, airplane.Position);
            airplane.Dispose();
            mediator.Dispose();
        }

        [Fact]
        public void HitsReportTheHpLostAndInvulnerabilityRunsOut()
        {
            var model = new CharacterModel("p", 100, 100);
            var hitting = new AvatarHittingController(model);
            hitting.Initialize();
            var hits = new List<object>();
            hitting.OnHit += hits.Add;

            // The 30 damage is reported as the hp lost, and only once across the two updates that
            // follow.
            hitting.CustomUpdate(0.1f);
            model.TakeDamage(30, EHitType.Normal, EWeaponType.Melee, 1, 2);
            hitting.CustomUpdate(0.1f);
            hitting.CustomUpdate(0.1f);
            Assert.Equal(new object[] { 30 }, hits);

            // With 1 second of invulnerability, 0.6 s keeps it active, and a total of 1.2 s ends
            // it.
            hitting.SetInvulnerability(1f);
            hitting.CustomUpdate(0.6f);
            Assert.True(hitting.IsInvulnerability);
            hitting.CustomUpdate(0.6f);
            Assert.False(hitting.IsInvulnerability);
        }

        [Fact]
        public void DataTablesNameBotsUniquelyArmThemAndLayOutTheHud()
        {
            var resources = new UnityResourceProvider();
            var names = new BotNamesProvider(resources);
            names.LoadData("Jsons/BotNames");
            var used = new List<string>();
            // Each request passes the names already taken; the fifteen must all differ, and a
            // sixteenth request still yields a name starting with "Bot".
            for (var i = 0; i < 15; i++)
                used.Add(names.GetFreeName(used));
            Assert.Equal(15, used.Distinct().Count());
            Assert.StartsWith("Bot", names.GetFreeName(used));

            var weapons = new WeaponDataProvider(resources);
            weapons.LoadData("Jsons/Weapons");
            // Over 50 draws, Fistattack must never come up as a random weapon key.
            Assert.All(Enumerable.Range(0, 50), i => Assert.NotEqual("Fistattack", weapons.GetRandomWeaponKey()));
            Assert.Equal("Ammo556", weapons.GetWeaponData("M249").BulletName);
            // Loading a table that doesn't exist must throw.
            Assert.Throws<Exception>(() => weapons.LoadData("Jsons/NoSuchTable"));

            var layout = new UiLayoutDataProvider(resources);
            layout.LoadData("Jsons/UiLayout/");
            var hud = new HudController(new ConfigsProvider<EConfigProperty>(resources));
            var hudView = new RecordingView<EHudControllerLogicUnit>(EHudControllerLogicUnit.SetElementAnchors);
            hud.Bind(hudView);
            // Build is expected to push five SetElementAnchors values. The first pairs the move
            // stick with two vectors, the second of which is (0.35, 0.45).
            new UiLayoutDataProviderBuilder(layout, hud).Build();
            var moveStick = (KeyValuePair<EHudControllerElement, KeyValuePair<Vector2, Vector2>>)hudView.Values.First();
            Assert.Equal(5, hudView.Received.Count);
            Assert.Equal(EHudControllerElement.MoveStick, moveStick.Key);
            Assert.Equal(new Vector2(0.35f, 0.45f), moveStick.Value.Value);
        }
    }
}
