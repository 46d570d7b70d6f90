/*
 * Contract for a game time source that Initialize starts and Dispose stops.
 */
namespace ShooterEngine.GameCore.Game.Common.GameTimeProvider
{
    public interface IGameTimeProvider
    {
        void Dispose();
        void Initialize();
    }
}
