/*
 * Contract exposing a single parameterless Build method with no result.
 */
namespace ShooterEngine.GameCore.Lobby.SelectMode.Interfaces
{
    public interface ISelectModeControllerBuilder
    {
        void Build();
    }
}
