using System;
using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.LBV.Controllers;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Barrels.BarrelsInfoDataProvider.Implementations;
using ShooterEngine.GameCore.Game.Common.Barrels.Enums;
using ShooterEngine.GameCore.Game.Common.Barrels.Implementations;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage;
using ShooterEngine.GameCore.Game.Common.Characters.Containers;
using ShooterEngine.General.Pool;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class BarrelTests
    {
        [Fact]
        public void ShippedBarrelExplodesOnceAndDamageFallsOffWithDistance()
        {
            var dataProvider = new BarrelsInfoDataProvider(new UnityResourceProvider());
            dataProvider.LoadData("Jsons/Barrels");
            var data = dataProvider.GetBarrelData(EBarrelType.Standard);

            var characters = new CharactersStorage();
            var near = new FakeCharacter(new Vector3(2, 0, 0), 100);
            var far = new FakeCharacter(new Vector3(data.Radius, 0, 0), 100);
            characters.AddCharacter(near);
            characters.AddCharacter(far);

            var barrel = new Barrel(new PoolWrapper(), new BarrelsStorage(), data, characters);
            var view = new RecordingView<EBarrelLogicUnit>(EBarrelLogicUnit.Explode);
            barrel.Bind(view);
            barrel.SetPosition(Vector3.zero);

            var bullet = new FakeBullet { Damage = data.Hp - 1, OwnerId = 7 };
            view.Press(EBarrelLogicUnit.Hit, bullet);
            Assert.Equal(1, barrel.Hp);
            Assert.Empty(view.Received);

            view.Press(EBarrelLogicUnit.Hit, new FakeBullet { Damage = 10, OwnerId = 7 });
            view.Press(EBarrelLogicUnit.Hit, new FakeBullet { Damage = 10, OwnerId = 7 });

            Assert.Equal(0, barrel.Hp);
            Assert.Single(view.Received);
            int expected = Mathf.FloorToInt((1f - 2f / data.Radius) * data.MaxDamage);
            Assert.Equal(100 - expected, near.Model.Hp);
            Assert.Equal(100, far.Model.Hp);
            Assert.Equal(1, bullet.Despawns);
        }

        [Fact]
        public void DataProviderRefusesQueriesBeforeLoadAndMissingFiles()
        {
            var dataProvider = new BarrelsInfoDataProvider(new UnityResourceProvider());
            Assert.Throws<Exception>(() => dataProvider.GetBarrelData(EBarrelType.Standard));
            Assert.Throws<Exception>(() => dataProvider.LoadData("Jsons/NoSuchBarrels"));
        }
    }
}
