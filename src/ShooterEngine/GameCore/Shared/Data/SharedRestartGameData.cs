/*
 * Holds a map key and a game mode, set once in the constructor and read back through two get-only
 * properties.
 */
using ShooterEngine.General.Enums;

namespace ShooterEngine.GameCore.Shared.Data
{
    public class SharedRestartGameData
    {
        private string mapKey;
        private EGameMode currentGameMode;

        public SharedRestartGameData(string mapKey, EGameMode currentGameMode)
        {
            this.mapKey = mapKey;
            this.currentGameMode = currentGameMode;
        }

        public string MapKey => mapKey;
        public EGameMode CurrentGameMode => currentGameMode;
    }
}
