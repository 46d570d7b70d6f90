/*
 * Builds player settings lazily from Application.identifier, the running app's bundle identifier.
 * It hands them to the caller through a callback invoked before GetPlayerSettings returns.
 */
using System;
using ShooterEngine.General.PlayerSettings.Data;
using ShooterEngine.General.PlayerSettings.Interfaces;
using UnityEngine;

namespace ShooterEngine.General.PlayerSettings.Controllers
{
    /// <summary>Settings of the player's device, such as the package name of the installed game.</summary>
    public class PlayerSettingsDataProvider : IPlayerSettingsDataProvider
    {
        private PlayerSettingsData _playerSettings;

        public void GetPlayerSettings(Action<PlayerSettingsData> callback)
        {
            // Loads on the first request only; later calls reuse the cached object, and a direct
            // Load call rebuilds it.
            if (_playerSettings == null)
                Load();
            callback?.Invoke(_playerSettings);
        }

        public void Load()
        {
            _playerSettings = new PlayerSettingsData { PackageName = Application.identifier };
        }
    }
}
