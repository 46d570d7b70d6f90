using ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Implementations
{
    public class UiLayoutDataProvider : IUiLayoutDataProvider
    {
        public void LoadData(string v)
        {
            throw new System.NotImplementedException();
        }
    }
}
