namespace ShooterEngine.General.UiUtility
{
    public interface IUiUtility
    {
    }
}
