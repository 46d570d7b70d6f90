namespace ShooterEngine.GameCore.Shared
{
    public class SharedData
    {
    }
}
