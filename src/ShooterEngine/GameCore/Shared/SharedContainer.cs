using Zenject;

namespace ShooterEngine.GameCore.Shared
{
    /// <summary>Holds the services that outlive a scene and hands them to each scene's container.</summary>
    public class SharedContainer
    {
        public SharedContainer(DiContainer container)
        {
            Container = container;
        }

        public DiContainer Container { get; private set; }

        /// <summary>Binds every shared contract in the scene container, resolved from the shared one.</summary>
        internal void Inject(DiContainer container)
        {
            var shared = Container;
            foreach (var contract in shared.AllContracts)
            {
                container.Bind(contract).FromMethodUntyped(context => shared.Resolve(contract));
            }
        }

        internal void Dispose()
        {
            Container = null;
        }
    }
}
