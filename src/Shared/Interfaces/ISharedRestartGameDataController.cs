using ShooterEngine.GameCore.Shared.Data;

namespace Shared.Interfaces
{
    public interface ISharedRestartGameDataController
    {
        void SetData(SharedRestartGameData sharedRestartGameData);
    }
}
