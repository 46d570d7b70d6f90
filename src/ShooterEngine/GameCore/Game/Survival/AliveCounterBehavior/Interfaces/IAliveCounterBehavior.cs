using Engine.Extensions.Unity.Interfaces;
namespace ShooterEngine.GameCore.Game.Survival.AliveCounterBehavior.Interfaces
{
    public interface IAliveCounterBehavior : IUpdatable
    {
        int CurrentAlive { get; set; }

        void Initialize();
        void SetMaxCharactersCount(object charactersCount);
    }
}
