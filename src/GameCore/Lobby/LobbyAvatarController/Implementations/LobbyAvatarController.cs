/*
 * Registers character models for the lobby and equips the selected one with a randomly chosen
 * weapon. AddPlayerModel prepares each model object once. It attaches an animation view bound to a
 * new animation controller, and stores both with the model's transform points under the model's
 * name. SelectModel looks that entry up and spawns a weapon from the pool. It parents the weapon
 * to the weapon pivot, returns any previous weapon to the pool, and hands the entry to the input
 * controller, which passes the model and the weapon's cooldown on to the input view.
 * AddPlayerModel must have run for a name before SelectModel is called with it.
 */
using System;
using System.Collections.Generic;
using GameCore.Lobby.LobbyAvatarAnimationController.Views;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views;
using ShooterEngine.GameCore.Lobby.LobbyAvatarAnimationController.Enums;
using ShooterEngine.GameCore.Lobby.LobbyAvatarController.Data;
using ShooterEngine.GameCore.Lobby.LobbyAvatarController.Interfaces;
using ShooterEngine.GameCore.Lobby.LobbyAvatarInputController.Interfaces;
using ShooterEngine.General.Pool.Interfaces;
using UnityEngine;
using static GameCore.Game.Common.Characters.Enums.ETransformPointKeys;
using GameCore.Game.Common.Inventory.Weapons.Components;
using Engine.LBV.Controllers;

namespace GameCore.Lobby.LobbyAvatarController.Implementations
{
    public class LobbyAvatarController : ILobbyAvatarController
    {
        private readonly IPoolWrapper _poolWrapper;
        private readonly ILobbyAvatarInputController _playerSkinRotator;
        
        /// <summary>
        /// Weapon pool names paired with the seconds between shots. The input view uses that value
        /// both as the hold-to-fire interval and as the delay after release, so the M249 at 0.1
        /// fires about ten times per second while held.
        /// </summary>
        private readonly IList<KeyValuePair<string, float>> _weaponNamesWithCooldown;
        /// <summary>
        /// Prepared model entries keyed by model name; a later AddPlayerModel with the same name
        /// replaces the entry.
        /// </summary>
        private readonly IDictionary<string, SkinModelData> _skinModelData;

        public LobbyAvatarController(
            IPoolWrapper poolWrapper, 
            ILobbyAvatarInputController playerSkinRotator)
        {
            _poolWrapper = poolWrapper;
            _playerSkinRotator = playerSkinRotator;

            _weaponNamesWithCooldown = new List<KeyValuePair<string, float>>
            {
                new KeyValuePair<string, float>("M249", 0.1f),
                new KeyValuePair<string, float>("SCARb", 0.15f),
                new KeyValuePair<string, float>("MGLMK1S", 0.6f),
                new KeyValuePair<string, float>("M82A1", 0.8f),
                new KeyValuePair<string, float>("BenelliM4", 0.6f)
            };
            
            _skinModelData = new Dictionary<string, SkinModelData>();
        }

        public void AddPlayerModel(string modelName, GameObject modelObject)
        {
            if (modelObject == null)
            {
                throw new Exception($"Error. GameObject for model {modelName} is null.");
            }
            
            // With gravity off the body does not fall, so the position the input view sets for
            // jumps is the only thing moving the model; the model also stays inactive after
            // registration.
            Rigidbody modelObjectRigidBody = modelObject.GetComponent<Rigidbody>();
            modelObjectRigidBody.useGravity = false;
            modelObject.SetActive(false);

            // Лоссер не работает из-за этих компонента, чтобы заставлять их работать нужно помимо них добавлять ещё кучу разных компонентов. Там есть компонент PhotonView, который не используется в классиках
            UnityEngine.Object.Destroy(modelObject.GetComponent<PhotonTransformView>());
            UnityEngine.Object.Destroy(modelObject.GetPhotonView());

            // Each model gets its own animation controller bound to a view component on that
            // model, so OnWeaponChange and jump animations act on this model alone.
            LobbyAvatarAnimationController.Controllers.LobbyAvatarAnimationController lobbyAvatarAnimationController = new LobbyAvatarAnimationController.Controllers.LobbyAvatarAnimationController();
            LobbyAvatarAnimationView lobbyAvatarAnimationView = modelObject.AddComponent<LobbyAvatarAnimationView>();
            lobbyAvatarAnimationController.Bind<ELobbyAvatarAnimationLogicUnit>(lobbyAvatarAnimationView);
            
            SkinModelData skinModelData = new SkinModelData();
            AvatarTransformPoints avatarTransformPoints = modelObject.GetComponent<AvatarTransformPoints>();
            
            skinModelData.ModelObject = modelObject;
            skinModelData.AnimationController = lobbyAvatarAnimationController;
            skinModelData.AvatarTransformPoins = avatarTransformPoints;
            
            _skinModelData[modelName] = skinModelData;
        }

        public void SelectModel(string modelName)
        {
            SkinModelData skinModelData = _skinModelData[modelName];

            if (skinModelData == null)
            {
                throw new Exception($"Error. No skin data for model {modelName}.");
            }

            // Random.Range with int bounds excludes the upper bound, so the index runs from 0 to
            // Count-1 and every listed weapon can be picked.
            KeyValuePair<string, float> weaponNameWithCooldown =
                _weaponNamesWithCooldown[
                    UnityEngine.Random.Range(
                        0, 
                        _weaponNamesWithCooldown.Count
                    ) 
                ];
            
            string weaponName = weaponNameWithCooldown.Key;
            float weaponCooldown = weaponNameWithCooldown.Value;
            // The new weapon is spawned before the old one is despawned, so a null spawn throws
            // while the model still holds its previous weapon.
            GameObject newWeaponObject = _poolWrapper.Spawn(weaponName, Vector3.zero, null);

            if (newWeaponObject == null)
            {
                throw new Exception($"Error. GameObject for weapon model {weaponName} is null.");
            }

            if (skinModelData.WeaponObject != null)
            {
                _poolWrapper.Despawn(skinModelData.WeaponObject);
            }
            
            skinModelData.WeaponObject = newWeaponObject;
            skinModelData.WeaponCooldown = weaponCooldown;

            // SetParent keeps the world pose here, so local position and rotation are zeroed
            // afterwards to seat the weapon exactly on the pivot.
            newWeaponObject.transform.SetParent(skinModelData.AvatarTransformPoins.GetTransformByKey(ThirdPersonWeaponPivot.ToString()));
            
            newWeaponObject.transform.localPosition = Vector3.zero;
            newWeaponObject.transform.localEulerAngles = Vector3.zero;

            newWeaponObject
                .GetComponent<WeaponPoints>()
                .GetHands()
                .SetActive(false);
            
            skinModelData.AnimationController.OnWeaponChange();

            // The hand-off comes last because the input controller reads WeaponObject and
            // WeaponCooldown from the entry, which are set above.
            _playerSkinRotator.SetCurrentSkinModelData(skinModelData);
        }
    }
}
