/*
 * Checks weapons built from the loaded weapon data: firing and reloading against the owner's ammo
 * stock, and how the default weapon's view follows the camera mode and the selected weapon. Each
 * test registers the prefabs it uses, builds a local fake player whose avatar holds first- and
 * third-person weapon pivots, and makes weapons through a factory over a pool and fake bullets.
 * Time moves only when a test calls MonoBehaviour.RunFrame, so cooldowns pass only when a test
 * steps them.
 */
using System;
using System.Linq;
using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using GameCore.Game.Common.CameraControllerSwitcher.Controllers;
using GameCore.Game.Common.Characters.Enums;
using GameCore.Game.Common.Inventory.Weapons.Components;
using GameCore.Game.Common.Inventory.Weapons.Weapon.Controllers;
using GameCore.Game.Common.Inventory.Weapons.Weapon.Views;
using GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Controllers;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views;
using ShooterEngine.GameCore.Game.Common.Characters.Containers;
using ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Controllers;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Implementations;
using ShooterEngine.General.Pool;
using UnityEngine;
using Xunit;

using static Example.Host;
using static Game.Tests.TestScene;

namespace Game.Tests
{
    public class WeaponsTests
    {
        private static FakePlayer Player()
        {
            var avatar = new GameObject("Avatar");
            // The pivots are named by their keys' strings, and the second test finds them again by
            // those same strings.
            new GameObject(ETransformPointKeys.FirstPersonWeaponPivot.ToString()).transform.SetParent(avatar.transform);
            new GameObject(ETransformPointKeys.ThirdPersonWeaponPivot.ToString()).transform.SetParent(avatar.transform);
            var player = new FakePlayer { IsLocal = true, WeaponsContainer = new WeaponsContainer(), AvatarTransformPoints = avatar.AddComponent<AvatarTransformPoints>() };
            // The owner is set after the player exists, because the player and its container point
            // at each other.
            player.WeaponsContainer.SetOwner(player);
            return player;
        }

        private static WeaponFactory Factory()
        {
            var weapons = new WeaponDataProvider(new UnityResourceProvider());
            // CreateWeapon finds "SCARb", "Fistattack" and "M249" only if this data is loaded
            // first.
            weapons.LoadData("Jsons/Weapons");
            return new WeaponFactory(new PoolWrapper(), weapons, new FakeBulletFactory());
        }

        [Fact]
        public void MagazineEmptiesAtTheCooldownAndReloadsFromTheOwnersStockOfItsBullet()
        {
            RegisterWeaponPrefab("SCARb");
            var player = Player();
            player.Inventory = new Inventory();
            // SCARb draws on the 25-round stack, as the stock asserted below shows; the 100-round
            // stack must end untouched.
            player.Inventory.Ammos.Push(new Ammo("Ammo762", 25));
            player.Inventory.Ammos.Push(new Ammo("Ammo556", 100));
            var weapon = Factory().CreateWeapon("SCARb", player);
            var magazine = weapon.Data.Magazine;

            Assert.True(weapon.Shot(0f));
            // A second shot in the same moment is refused because the cooldown has not passed.
            Assert.False(weapon.Shot(0f));
            // This fires the other magazine - 1 rounds, one cooldown apart; with a magazine of 20
            // that is 19 more, 20 in all.
            for (var shots = 1; shots < magazine; shots++)
            {
                MonoBehaviour.RunFrame(weapon.Data.Cooldown);
                Assert.True(weapon.Shot(0f));
            }
            MonoBehaviour.RunFrame(weapon.Data.Cooldown);
            // The cooldown has passed, but the empty magazine still refuses the shot.
            Assert.False(weapon.Shot(0f));

            weapon.Reload();
            // The refill comes out of the 25: with a magazine of 20 the stock drops to 5. The test
            // needs a magazine of 25 or fewer.
            Assert.Equal((magazine, 25 - magazine), (weapon.Magazine, weapon.Stock));
            // A full magazine takes nothing more, and other bullets are left alone.
            MonoBehaviour.RunFrame(weapon.Data.Cooldown);
            Assert.True(weapon.Shot(0f));
            weapon.Reload();
            weapon.Reload();
            // After one shot, the first reload takes one round and the second takes none: with a
            // magazine of 20 the stock goes from 5 to 4.
            Assert.Equal((magazine, 25 - magazine - 1), (weapon.Magazine, weapon.Stock));
            Assert.Equal(100, player.Inventory.Ammos.GetContainsItems().Last().Data.Quantity);
        }

        [Fact]
        public void DefaultWeaponFollowsCameraModeAndSelection()
        {
            RegisterWeaponPrefab("Fistattack");
            RegisterWeaponPrefab("M249");
            var player = Player();
            var factory = Factory();
            var fists = factory.CreateWeapon("Fistattack", player);
            player.WeaponsContainer.SetDefaultWeapon(fists);

            var cameras = new CameraControllerSwitcher();
            // The mode is set before Select, so the view starts under the first-person pivot with
            // hands shown and the animator on.
            cameras.SetCameraController(ECameraControllerType.FirstPerson);
            var selector = new WeaponDefaultSelector(cameras);
            selector.Initialize(player);
            selector.Select();

            var firstPivot = player.AvatarTransformPoints.GetTransformByKey(ETransformPointKeys.FirstPersonWeaponPivot.ToString());
            var thirdPivot = player.AvatarTransformPoints.GetTransformByKey(ETransformPointKeys.ThirdPersonWeaponPivot.ToString());
            var view = firstPivot.GetComponentInChildren<LocalWeaponView>();
            Assert.NotNull(view);
            Assert.True(view.gameObject.activeSelf);
            Assert.True(view.GetComponent<WeaponPoints>().GetHands().activeSelf);
            Assert.True(view.GetComponentInChildren<Animator>().enabled);

            cameras.SetCameraController(ECameraControllerType.ThirdPerson);
            // The mode change moves the same view instance to the other pivot rather than making a
            // new one.
            Assert.Same(view, thirdPivot.GetComponentInChildren<LocalWeaponView>());
            Assert.False(view.GetComponent<WeaponPoints>().GetHands().activeSelf);

            player.WeaponsContainer.SetCurrentWeapon(factory.CreateWeapon("M249", player));
            Assert.False(fists.Selected);
            Assert.False(view.GetComponentInChildren<Animator>().enabled);
            Assert.True(view.gameObject.activeSelf);

            selector.Dispose();
            var unarmed = Player();
            var unarmedSelector = new WeaponDefaultSelector(cameras);
            unarmedSelector.Initialize(unarmed);
            cameras.SetCameraController(ECameraControllerType.FirstPerson);
            // This player has no default weapon. xUnit's Throws matches the exact type, so Select
            // must throw a plain Exception.
            Assert.Throws<Exception>(() => unarmedSelector.Select());
            unarmedSelector.Dispose();
        }
    }
}
