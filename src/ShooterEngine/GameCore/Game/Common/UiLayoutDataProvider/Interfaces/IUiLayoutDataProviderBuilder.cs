/*
 * Contract for applying the loaded HUD layout, with a Dispose step.
 */
namespace ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Interfaces
{
    public interface IUiLayoutDataProviderBuilder
    {
        void Build();
        void Dispose();
    }
}
