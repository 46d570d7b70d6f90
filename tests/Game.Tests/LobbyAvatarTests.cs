/*
 * Checks how the lobby avatar controller handles a model. Adding a model parks it inactive,
 * without gravity and without its PhotonView. Selecting it mounts one weapon, drawn from the
 * registered prefabs, on the third-person pivot. The input controller's recording view receives
 * the selected model and a weapon cooldown, and its shot and jump presses come back as a shot
 * flash and the animator's Jump flag.
 */
using Engine.LBV.Controllers;
using GameCore.Game.Common.Characters.Enums;
using GameCore.Game.Common.Inventory.Weapons.Components;
using GameCore.Lobby.LobbyAvatarController.Implementations;
using GameCore.Lobby.LobbyAvatarInputController.Controllers;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Components;
using ShooterEngine.GameCore.Lobby.LobbyAvatarInputController.Enums;
using ShooterEngine.General.Pool;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class LobbyAvatarTests
    {
        /// <summary>
        /// Names under which weapon prefabs are registered; the weapon found on the model after
        /// selection must carry one of them.
        /// </summary>
        private static readonly string[] WeaponNames = { "M249", "SCARb", "MGLMK1S", "M82A1", "BenelliM4" };

        /// <summary>
        /// Builds a bare avatar with the components the controller touches, plus two pivot children
        /// named after their keys, so GetTransformByKey can find them by that string.
        /// </summary>
        private static GameObject Model()
        {
            var model = new GameObject("Soldier");
            model.AddComponent<Rigidbody>();
            model.AddComponent<PhotonView>();
            model.AddComponent<PhotonTransformView>();
            model.AddComponent<Animator>();
            model.AddComponent<AvatarTransformPoints>();
            new GameObject(ETransformPointKeys.FirstPersonWeaponPivot.ToString()).transform.SetParent(model.transform);
            new GameObject(ETransformPointKeys.ThirdPersonWeaponPivot.ToString()).transform.SetParent(model.transform);
            return model;
        }

        [Fact]
        public void SelectedModelHoldsARandomWeaponAndJumpsOnInput()
        {
            // Weapon prefabs as the project would ship them: a model with its first-person hands.
            foreach (var weaponName in WeaponNames)
            {
                var prefab = new GameObject(weaponName);
                var hands = new GameObject("Hands");
                hands.transform.SetParent(prefab.transform);
                // Each prefab carries first-person hands; once the weapon is held on the
                // third-person pivot, the hands must be hidden.
                prefab.AddComponent<WeaponPoints>().Hands = hands;
                var flash = new GameObject("Flash");
                flash.transform.SetParent(prefab.transform);
                flash.SetActive(false);
                // The flash starts off, so seeing it active right after a shot press shows that
                // the shot turned it on.
                prefab.AddComponent<ShotFlashHolder>().Flash = flash;
                // Prefabs are registered inactive, so the active weapon seen after selection shows
                // that selection activated it.
                prefab.SetActive(false);
                Resources.Register(weaponName, prefab);
            }

            var input = new LobbyAvatarInputController();
            var inputView = new RecordingView<ELobbyAvatarInputLogicUnit>(ELobbyAvatarInputLogicUnit.SetCurrentSkinModel, ELobbyAvatarInputLogicUnit.SetCurrentSkinWeaponCooldown);
            input.Bind(inputView);
            var avatars = new LobbyAvatarController(new PoolWrapper(), input);

            var model = Model();
            // The three asserts that follow pin what adding does: the model is deactivated,
            // gravity is turned off and the PhotonView is removed.
            avatars.AddPlayerModel("Soldier", model);
            Assert.False(model.activeSelf);
            Assert.False(model.GetComponent<Rigidbody>().useGravity);
            Assert.Null(model.GetComponent<PhotonView>());

            // The lobby shows the chosen model; its animation view wakes then, as in the engine.
            model.SetActive(true);
            avatars.SelectModel("Soldier");
            var pivot = model.GetComponent<AvatarTransformPoints>().GetTransformByKey(ETransformPointKeys.ThirdPersonWeaponPivot.ToString());
            var weapon = pivot.GetComponentInChildren<WeaponPoints>();
            Assert.Contains(weapon.name, WeaponNames);
            Assert.True(weapon.gameObject.activeSelf);
            Assert.False(weapon.GetHands().activeSelf);
            Assert.Same(model, inputView.Values[0]);
            // The cooldown pushed to the view must be one of these four values, whichever weapon
            // was drawn.
            Assert.Contains((float)inputView.Values[1], new[] { 0.1f, 0.15f, 0.6f, 0.8f });

            // Selecting the same model a second time must still leave exactly one active weapon
            // under the pivot.
            avatars.SelectModel("Soldier");
            Assert.Single(pivot.GetComponentsInChildren<WeaponPoints>(), w => w.gameObject.activeSelf);

            var shotFlash = Assert.Single(pivot.GetComponentsInChildren<ShotFlashHolder>(), h => h.gameObject.activeSelf).Flash;
            inputView.Press(ELobbyAvatarInputLogicUnit.ShotFromView);
            Assert.True(shotFlash.activeSelf);
            // A single 0.1-second frame is enough for the flash to switch back off.
            MonoBehaviour.RunFrame(0.1f);
            Assert.False(shotFlash.activeSelf);

            inputView.Press(ELobbyAvatarInputLogicUnit.JumpFromView);
            Assert.True(model.GetComponent<Animator>().GetBool("Jump"));
        }
    }
}
