namespace ShooterEngine.GameCore.Shared
{
    public class SharedContainer
    {
    }
}
