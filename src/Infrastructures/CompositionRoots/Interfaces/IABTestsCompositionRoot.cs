/*
 * Lets a composition step add its bindings to a given Zenject container.
 */
using Zenject;

namespace Infrastructures.CompositionRoots.Interfaces
{
    public interface IABTestsCompositionRoot
    {
        void Compose(DiContainer container);
    }
}
