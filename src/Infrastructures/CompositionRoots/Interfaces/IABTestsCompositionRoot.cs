namespace Infrastructures.CompositionRoots.Interfaces
{
    public interface IABTestsCompositionRoot
    {
    }
}
