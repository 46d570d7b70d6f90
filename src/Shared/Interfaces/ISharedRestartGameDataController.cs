/*
 * Holds restart data between scenes; HasData reports whether any is set, and SetData(null) clears
 * it.
 */
using ShooterEngine.GameCore.Shared.Data;

namespace Shared.Interfaces
{
    public interface ISharedRestartGameDataController
    {
        bool HasData { get; }
        SharedRestartGameData Data { get; }

        void SetData(SharedRestartGameData sharedRestartGameData);
    }
}
