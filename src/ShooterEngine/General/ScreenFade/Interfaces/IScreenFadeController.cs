namespace ShooterEngine.General.ScreenFade.Interfaces
{
    public interface IScreenFadeController
    {
    }
}
