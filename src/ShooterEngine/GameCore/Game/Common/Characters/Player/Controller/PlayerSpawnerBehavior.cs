/*
 * Places a player at a spawn point, restores full Hp, tells other clients through an RPC, and
 * makes the other players visible again. The fade variant locks input and hides the HUD and the
 * player first. It does the actual spawn inside the callback given to the screen fade, then brings
 * the HUD back and finishes the fade. Every spawn path ends with input unlocked.
 */
using System;
using Network.Interfaces;
using ShooterEngine.General.ScreenFade.Interfaces;
using ShooterEngine.GameCore.Game.Common.BattleArea.Spawn.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.HudController.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Controller
{
    public class PlayerSpawnerBehavior : IPlayerSpawnerBehavior
    {
        /// <summary>
        /// Name of the remote procedure that other clients receive with the airdrop and
        /// invulnerability flags.
        /// </summary>
        private const string RpcOnPlayerSpawnName = "OnPlayerSpawn";
        private readonly IInputController _inputController;
        private readonly IScreenFadeController _screenFadeController;
        private readonly IHudController _hudController;
        private readonly ICharactersStorage _charactersStorage;

        public PlayerSpawnerBehavior(IInputController inputController, IScreenFadeController screenFadeController, IHudController hudController, ICharactersStorage charactersStorage)
        {
            _inputController = inputController;
            _screenFadeController = screenFadeController;
            _hudController = hudController;
            _charactersStorage = charactersStorage;
        }

        public void SpawnPlayerWithFade(IPlayer player, SpawnPointInfo spawnPoint, bool invulnerability)
        {
            SpawnPlayerWithFade(player, spawnPoint, invulnerability, null);
        }
        
        /// <summary>
        /// Input lock, HUD and player hiding happen before the fade starts, and the rest runs
        /// inside the callback handed to BeginFastFade. onSpawning runs before the player is
        /// placed, and aim is stopped afterwards on the current weapon, if there is one.
        /// </summary>
        public void SpawnPlayerWithFade(IPlayer player, SpawnPointInfo spawnPoint, bool invulnerability, Action onSpawning)
        {
            _inputController.SetInputLockState(true);
            
            _hudController.DeactivateHudRoot();
            
            player.AvatarsContainer.AvatarController.SetVisible(false);
            player.AvatarsContainer.AvatarController.SetCollisionState(false);
            player.WeaponsContainer.SetWeaponsVisibleState(false);
                    
            _screenFadeController.BeginFastFade(() =>
            {
                onSpawning?.Invoke();
                        
                SpawnPlayer(player, spawnPoint, invulnerability);
                
                player.WeaponsContainer.CurrentWeapon?.AimBehavior.StopAim();
                
                _hudController.ActivateHudRoot();
                
                _screenFadeController.FinishFastFade(null);
                    
            }, false);
        }
        
        public void SpawnPlayer(IPlayer player, SpawnPointInfo spawnPoint, bool invulnerability)
        {
            Spawn(player, spawnPoint, false, invulnerability); 
        }
        
        public void SpawnPlayerAirdrop(IPlayer player, SpawnPointInfo spawnPoint)
        {
            // Airdrop spawns never get invulnerability.
            Spawn(player, spawnPoint, true, false);
        }
        
        /// <summary>
        /// Steps run in this order: position and rotation, full Hp from MaxHp, Player.Spawn, the
        /// RPC to others, optional invulnerability, showing other players, then unlocking input.
        /// Because input is unlocked here, SpawnPlayer and SpawnPlayerAirdrop also leave input
        /// unlocked.
        /// </summary>
        private void Spawn(IPlayer player, SpawnPointInfo spawnPoint, bool isAirdropSpawn, bool invulnerability)
        {
            player.Model.SetPosition(spawnPoint.Position, true);
            player.AvatarsContainer.AvatarController.SetRotation(spawnPoint.Rotation.eulerAngles);
            
            player.Model.SetHp(player.Model.MaxHp);
            
            player.Spawn();
            
            player.NetworkContainer.NetworkRpcController.RPC(RpcOnPlayerSpawnName, ERPCTargets.Others, isAirdropSpawn, invulnerability);

            if (invulnerability)
            {
                player.StartInvulnerability();
            }
            
            ShowRemotePlayers();
            
            _inputController.SetInputLockState(false);
        }
        
        /// <summary>
        /// Skips local characters that are not bots. Every other character that is an IPlayer gets
        /// weapons, avatar and collision back, which undoes the hidden state remote players are
        /// built in, and its animation is refreshed through OnWeaponChange. Other character types
        /// are left alone.
        /// </summary>
        private void ShowRemotePlayers()
        {
            var characters = _charactersStorage.GetCharacters();
            
            foreach (var character in characters)
            {
                if (character.IsLocal && !character.IsBot)
                {
                    continue;
                }
                if (character is IPlayer player)
                {
                    player.WeaponsContainer.SetWeaponsVisibleState(true);
                    player.AvatarsContainer.AvatarController.SetVisible(true);
                    player.AvatarsContainer.AvatarController.SetCollisionState(true);
                    
                    player.AvatarsContainer.AvatarAnimationController.OnWeaponChange();
                }
            }
        }
    }
}
