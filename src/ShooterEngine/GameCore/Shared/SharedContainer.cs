using Zenject;

namespace ShooterEngine.GameCore.Shared
{
    /// <summary>Holds the container of the services shared by every scene.</summary>
    public class SharedContainer
    {
        public DiContainer Container { get; private set; }

        internal void Inject(DiContainer container)
        {
            Container = container;
        }

        internal void Dispose()
        {
            Container = null;
        }
    }
}
