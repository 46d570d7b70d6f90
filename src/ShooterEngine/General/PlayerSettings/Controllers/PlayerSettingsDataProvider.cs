using System;
using ShooterEngine.General.PlayerSettings.Interfaces;

namespace ShooterEngine.General.PlayerSettings.Controllers
{
    public class PlayerSettingsDataProvider : IPlayerSettingsDataProvider
    {
        public void GetPlayerSettings(Action<object> value)
        {
            throw new NotImplementedException();
        }

        public void Load()
        {
            throw new NotImplementedException();
        }
    }
}
