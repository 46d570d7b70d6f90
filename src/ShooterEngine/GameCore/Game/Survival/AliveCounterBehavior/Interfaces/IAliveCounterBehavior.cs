/*
 * An updatable counter of living characters, whose starting count is set separately.
 */
using Engine.Extensions.Unity.Interfaces;

namespace ShooterEngine.GameCore.Game.Survival.AliveCounterBehavior.Interfaces
{
    public interface IAliveCounterBehavior : IUpdatable
    {
        int CurrentAlive { get; }

        void Initialize();
        void SetMaxCharactersCount(int charactersCount);
    }
}
