using System;

namespace ShooterEngine.General.PlayerSettings.Interfaces
{
    public interface IPlayerSettingsDataProvider
    {
        void GetPlayerSettings(Action<object> value);
        void Load();
    }
}
