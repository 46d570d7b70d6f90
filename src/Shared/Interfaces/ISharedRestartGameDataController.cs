namespace Shared.Interfaces
{
    public interface ISharedRestartGameDataController
    {
    }
}
