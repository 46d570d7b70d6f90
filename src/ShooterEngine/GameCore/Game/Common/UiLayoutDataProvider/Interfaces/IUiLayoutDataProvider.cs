namespace ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Interfaces
{
    public interface IUiLayoutDataProvider
    {
        void LoadData(string v);
    }
}
