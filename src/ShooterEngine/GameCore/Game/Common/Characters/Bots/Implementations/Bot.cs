/*
 * Owns its model, inventory and containers and disposes them together. The avatars container
 * starts out as a new AvatarsContainer; BotBuilder fills it and initializes the hitting
 * controller, and Spawn, Die and Dispose rely on those controllers. Spawn and Die switch the same
 * avatar between playing and dead without recreating it.
 */
using System;
using Network.Interfaces;
using Network.PhotonCloud;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Containers;
using ShooterEngine.GameCore.Game.Common.Characters.Containers.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Controller;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Implementations
{
    /// <summary>
    /// A character the master client plays by itself. Like a player it has a model, an avatar,
    /// weapons, an inventory and a kill count, but no network view and no camera.
    /// </summary>
    public class Bot : IBot
    {
        public Bot(int id, ICharacterModel model, IInventory inventory)
        {
            Id = id;
            Model = model;
            Inventory = inventory;
            AvatarsContainer = new AvatarsContainer();
            WeaponsContainer = new WeaponsContainer();
            // Links the weapons container back to this bot as its owner.
            WeaponsContainer.SetOwner(this);
            StatisticContainer = new StatisticContainer();
            // Statistics get a new properties object created here for this bot.
            StatisticContainer.SetNetworkPlayerProperties(new PhotonPlayerProperties());
        }

        public event Action OnDie;

        public int Id { get; }
        public bool IsLocal => false;
        public bool IsBot => true;
        public AvatarTransformPoints AvatarTransformPoints { get; private set; }
        public IAvatarsContainer AvatarsContainer { get; }
        public IAvatarHittingController AvatarHittingController => AvatarsContainer.AvatarHittingController;
        public IWeaponsContainer WeaponsContainer { get; }
        public IInventory Inventory { get; }
        public IStatisticContainer StatisticContainer { get; }
        public ICharacterModel Model { get; }
        public string Nickname => Model.Nickname;
        public Vector3 Position => Model.Position;

        public void SetView(GameObject view)
        {
            // Null when the view has no AvatarTransformPoints component.
            AvatarTransformPoints = view.GetComponent<AvatarTransformPoints>();
        }

        public void Spawn(SpawnPointInfo spawnPoint)
        {
            // The model's position is set before SetRotation, which snaps the view to
            // Model.Position, so the avatar lands on the spawn point.
            Model.SetPosition(spawnPoint.Position, true);
            // Hp returns to MaxHp on each spawn, and the following steps clear the Die pose and
            // restore the collisions and weapons that Die turned off.
            Model.SetHp(Model.MaxHp);
            AvatarsContainer.AvatarController.SetRotation(spawnPoint.Rotation.eulerAngles);
            AvatarsContainer.AvatarAnimationController.SetAnimationState(EAnimationType.Die, false);
            AvatarsContainer.AvatarController.SetCollisionState(true);
            AvatarsContainer.AvatarController.SetVisible(true);
            WeaponsContainer.SetWeaponsVisibleState(true);
        }

        public void Die()
        {
            Model.SetHp(0);
            // Renderers stay on, so the body remains visible in its Die pose; only collisions and
            // weapons are turned off.
            AvatarsContainer.AvatarAnimationController.SetAnimationState(EAnimationType.Die, true);
            AvatarsContainer.AvatarController.SetCollisionState(false);
            WeaponsContainer.SetWeaponsVisibleState(false);
            // Subscribers run after the bot's hp, pose, collisions and weapons are already in
            // their dead state.
            OnDie?.Invoke();
        }

        public void Dispose()
        {
            // Subscribers are dropped before the parts are disposed.
            OnDie = null;
            Model.Dispose();
            StatisticContainer.Dispose();
            WeaponsContainer.Dispose();
            AvatarsContainer.AvatarHittingController.Dispose();
            // This destroys the avatar's GameObject, as AvatarController.Dispose does.
            AvatarsContainer.AvatarController.Dispose();
            Inventory.Dispose();
        }
    }
}
