using ShooterEngine.GameCore.Game.Survival.AliveCounterBehavior.Interfaces;

namespace ShooterEngine.GameCore.Game.Survival.AliveCounterBehavior.Implementations
{
    public class AliveCounterBehavior : IAliveCounterBehavior
    {
        public int CurrentAlive { get => throw new System.NotImplementedException(); set => throw new System.NotImplementedException(); }

        public void CustomUpdate(float deltaTime)
        {
            throw new System.NotImplementedException();
        }

        public void Initialize()
        {
            throw new System.NotImplementedException();
        }

        public void SetMaxCharactersCount(object charactersCount)
        {
            throw new System.NotImplementedException();
        }
    }
}
