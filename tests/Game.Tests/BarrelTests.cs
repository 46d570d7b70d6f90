/*
 * Runs barrel gameplay against the barrel data shipped under Jsons/Barrels. One test sends bullet
 * hits through a recording view and checks hit points, a single explosion, damage that shrinks
 * with distance, and bullet despawning. Another wires the game's services in the container as the
 * scene does and checks that the spawner skips points a character stands on. The last checks the
 * data provider's failures.
 */
using System;
using System.Linq;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Barrels.BarrelsInfoDataProvider.Interfaces;
using ShooterEngine.GameCore.Game.Common.Barrels.Interfaces;
using ShooterEngine.GameCore.Game.Common.Barrels.Views;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Views;
using ShooterEngine.General.Pool.Interfaces;
using Zenject;
using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.LBV.Controllers;
using ShooterEngine.GameCore.Game.Common.Barrels.BarrelsInfoDataProvider.Implementations;
using ShooterEngine.GameCore.Game.Common.Barrels.Enums;
using ShooterEngine.GameCore.Game.Common.Barrels.Implementations;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage;
using ShooterEngine.General.Pool;
using UnityEngine;
using Xunit;

using static Example.Host;
using static Game.Tests.TestScene;

namespace Game.Tests
{
    public class BarrelTests
    {
        [Fact]
        public void ShippedBarrelExplodesOnceAndDamageFallsOffWithDistance()
        {
            // Values come from the shipped file, so the asserts below follow whatever radius, hit
            // points and damage it holds rather than fixed numbers.
            var dataProvider = new BarrelsInfoDataProvider(new UnityResourceProvider());
            dataProvider.LoadData("Jsons/Barrels");
            var data = dataProvider.GetBarrelData(EBarrelType.Standard);

            var characters = new CharactersStorage();
            var near = new FakeCharacter(new Vector3(2, 0, 0), 100);
            // Placed exactly at the blast radius, where the falloff factor 1 - R/R is 0, so it
            // must take no damage.
            var far = new FakeCharacter(new Vector3(data.Radius, 0, 0), 100);
            characters.AddCharacter(near);
            characters.AddCharacter(far);

            var barrel = new Barrel(new PoolWrapper(), new BarrelsStorage(), data, characters);
            var view = new RecordingView<EBarrelLogicUnit>(EBarrelLogicUnit.Explode);
            barrel.Bind(view);
            barrel.SetPosition(Vector3.zero);

            // Damage of one less than the barrel's hit points leaves it at 1 without exploding, so
            // the view must not have been asked for anything yet.
            var bullet = new FakeBullet { Damage = data.Hp - 1, OwnerId = 7 };
            view.Press(EBarrelLogicUnit.Hit, bullet);
            Assert.Equal(1, barrel.Hp);
            Assert.Empty(view.Received);

            // The first 10-damage hit drops the barrel from 1 to 0. The second lands on a
            // destroyed barrel, which must neither push its hit points below 0 nor trigger a
            // second explosion.
            view.Press(EBarrelLogicUnit.Hit, new FakeBullet { Damage = 10, OwnerId = 7 });
            view.Press(EBarrelLogicUnit.Hit, new FakeBullet { Damage = 10, OwnerId = 7 });

            Assert.Equal(0, barrel.Hp);
            Assert.Single(view.Received);
            // Linear falloff floored to whole points: with a radius of 5 and a maximum damage of
            // 50, for example, the character 2 units away loses floor(0.6 * 50) = 30 and is left
            // at 70.
            int expected = Mathf.FloorToInt((1f - 2f / data.Radius) * data.MaxDamage);
            Assert.Equal(100 - expected, near.Model.Hp);
            Assert.Equal(100, far.Model.Hp);
            // Only the first bullet is counted here: each hit is expected to send its bullet back
            // exactly once.
            Assert.Equal(1, bullet.Despawns);
        }

        [Fact]
        public void SpawnerPutsBarrelsOnlyOnFreePoints()
        {
            // The barrel prefab as the editor wires it: the mesh object and the explosion effect.
            var prefab = new GameObject("Barrel");
            var view = prefab.AddComponent<BarrelView>();
            var mesh = new GameObject("Mesh");
            mesh.transform.SetParent(prefab.transform);
            // Sets the view's private fields that the editor would otherwise fill on the prefab.
            SetField(view, "_barrelObject", mesh);
            SetField(view, "_explosionEffect", prefab.AddComponent<ParticleSystem>());
            prefab.SetActive(false);
            Resources.Register("Barrel", prefab);

            // Bound as the game scene binds them.
            var container = new DiContainer();
            // Every service is AsSingle, so the storages and providers resolved below are the very
            // instances the spawner was built with.
            container.Bind<IUnityResourceProvider>().To<UnityResourceProvider>().AsSingle();
            container.Bind<IPoolWrapper>().To<PoolWrapper>().AsSingle();
            container.Bind<ICharactersStorage>().To<CharactersStorage>().AsSingle();
            container.Bind<IBarrelsInfoDataProvider>().To<BarrelsInfoDataProvider>().AsSingle();
            container.Bind<IBarrelsFactory>().To<BarrelsFactory>().AsSingle();
            container.Bind<IBarrelsStorage>().To<BarrelsStorage>().AsSingle();
            container.Bind<ISpawnPointProviderBarrels>().To<SpawnPointProviderBarrelsController>().AsSingle();
            container.Bind<IBarrelsSpawner>().To<BarrelsSpawner>().AsSingle();

            var pointsView = new GameObject("BarrelPoints").AddComponent<SpawnPointProviderBarrelsView>();
            pointsView.SpawnPoints = new[] { 0f, 50f, 100f }.Select(x =>
            {
                var point = new GameObject("Point" + x).transform;
                point.position = new Vector3(x, 0, 0);
                return point;
            }).ToArray();
            container.Resolve<ISpawnPointProviderBarrels>().Bind(pointsView);
            container.Resolve<IBarrelsInfoDataProvider>().LoadData("Jsons/Barrels");
            // A character at x = 52, two units from the middle point, is expected to mark that
            // point as taken.
            container.Resolve<ICharactersStorage>().AddCharacter(new FakeCharacter(new Vector3(52, 0, 0), 100));

            // Asks for three barrels while only two points are free; the spawner should place two
            // rather than fail or stack one on the taken point.
            container.Resolve<IBarrelsSpawner>().CreateAndSpawnBarrels(3);

            var barrels = container.Resolve<IBarrelsStorage>().GetBarrels().ToList();
            Assert.Equal(2, barrels.Count);
            Assert.Equal(new[] { 0f, 100f }, barrels.Select(b => b.Position.x).OrderBy(x => x));
        }

        [Fact]
        public void DataProviderRefusesQueriesBeforeLoadAndMissingFiles()
        {
            var dataProvider = new BarrelsInfoDataProvider(new UnityResourceProvider());
            // xUnit's Throws matches the exact type, so these pass only if a plain Exception is
            // thrown, not a subclass of it.
            Assert.Throws<Exception>(() => dataProvider.GetBarrelData(EBarrelType.Standard));
            Assert.Throws<Exception>(() => dataProvider.LoadData("Jsons/NoSuchBarrels"));
        }
    }
}
