using Shared.Interfaces;
using ShooterEngine.GameCore.Shared.Data;

namespace Shared.Controllers
{
    /// <summary>Keeps the map and mode of a finished battle when the player asks to play again.</summary>
    public class SharedRestartGameDataController : ISharedRestartGameDataController
    {
        private SharedRestartGameData _sharedRestartGameData;

        public bool HasData => _sharedRestartGameData != null;

        public SharedRestartGameData Data => _sharedRestartGameData;

        public void SetData(SharedRestartGameData sharedRestartGameData)
        {
            _sharedRestartGameData = sharedRestartGameData;
        }
    }
}
