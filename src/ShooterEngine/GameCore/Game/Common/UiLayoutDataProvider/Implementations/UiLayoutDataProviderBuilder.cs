using ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Implementations
{
    public class UiLayoutDataProviderBuilder : IUiLayoutDataProviderBuilder
    {
        public void Build()
        {
            throw new System.NotImplementedException();
        }

        public void Dispose()
        {
            throw new System.NotImplementedException();
        }
    }
}
