using System;
using ShooterEngine.General.PlayerSettings.Interfaces;

namespace ShooterEngine.General.PlayerSettings.Controllers
{
    public class PlayerSettingsDataProvider : IPlayerSettingsDataProvider
    {
        public void GetPlayerSettings(Action<ShooterEngine.General.PlayerSettings.Data.PlayerSettingsData> callback)
        {
            throw new NotImplementedException();
        }

        public void Load()
        {
            throw new NotImplementedException();
        }
    }
}
