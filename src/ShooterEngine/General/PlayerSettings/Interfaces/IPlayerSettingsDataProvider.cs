/*
 * Contract to load player settings and deliver them through a callback.
 */
using System;

namespace ShooterEngine.General.PlayerSettings.Interfaces
{
    public interface IPlayerSettingsDataProvider
    {
        void GetPlayerSettings(Action<ShooterEngine.General.PlayerSettings.Data.PlayerSettingsData> callback);
        void Load();
    }
}
