/*
 * Checks two spawn point providers bound to views of plain transforms. The player provider should
 * pick a point with no living character within the given radius. The airplane provider should pick
 * the point farthest from a start position.
 */
using System.Linq;
using Engine.LBV.Controllers;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Enums;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Controllers;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Views;
using UnityEngine;
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Controllers;
using Xunit;

namespace Game.Tests
{
    public class SpawnPointTests
    {
        [Fact]
        public void PlayerSpawnsAwayFromLivingCharactersWhenAPointIsFree()
        {
            var view = new GameObject("PlayerPoints").AddComponent<SpawnPointProviderPlayerView>();
            // Two player points, at x 0 and x 100.
            view.SpawnPoints = new[] { 0f, 100f }.Select(x =>
            {
                var point = new GameObject("Point" + x).transform;
                point.position = new Vector3(x, 0, 0);
                return point;
            }).ToArray();
            var characters = new CharactersStorage();
            var provider = new SpawnPointProviderPlayerController(characters);
            provider.Bind(view);
            // A living character at x 1 is within 10 of the point at 0, so all 20 draws give the
            // point at 100.
            var camper = new FakeCharacter(new Vector3(1, 0, 0), 100);
            characters.AddCharacter(camper);

            for (int i = 0; i < 20; i++)
                Assert.Equal(100f, provider.GetRandomFreeSpawnPoint(10f).Position.x);

            // After 100 damage the camper no longer blocks x 0, while a new character at x 99
            // blocks x 100, so every draw gives 0.
            camper.Model.TakeDamage(100, EHitType.Normal, EWeaponType.Melee, 0, 1);
            characters.AddCharacter(new FakeCharacter(new Vector3(99, 0, 0), 100));
            for (int i = 0; i < 20; i++)
                Assert.Equal(0f, provider.GetRandomFreeSpawnPoint(10f).Position.x);

            // With a character near each point, the provider still returns one of the two points.
            characters.AddCharacter(new FakeCharacter(new Vector3(2, 0, 0), 100));
            Assert.Contains(provider.GetRandomFreeSpawnPoint(10f).Position.x, new[] { 0f, 100f });
        }

        [Fact]
        public void AirplaneFliesToThePointFarthestFromItsStart()
        {
            var view = new GameObject("AirplanePoints").AddComponent<SpawnPointProviderAirplaneView>();
            view.SpawnPoints = new[] { new Vector3(0, 0, 0), new Vector3(500, 0, 0), new Vector3(0, 0, 900) }.Select(position =>
            {
                var point = new GameObject("Edge").transform;
                point.position = position;
                return point;
            }).ToArray();
            var provider = new SpawnPointProviderAirplaneController();
            provider.Bind(view);

            var start = provider.GetRandomAirplaneSpawnPoint();
            var finish = provider.GetFarAirplaneSpawnPoint(start.Position);
            // From (0,0,900), the farthest point is (500,0,0) at about 1030. From the origin, it
            // is (0,0,900) at 900 against 500. From (500,0,0), it is (0,0,900) at about 1030
            // against 500.
            Assert.Equal(start.Position.z == 900 ? 500f : 0f, finish.Position.x);
            Assert.Equal(start.Position.z == 900 ? 0f : 900f, finish.Position.z);
        }
    }
}
