namespace ShooterEngine.General.Pool.Interfaces
{
    public interface IPoolWrapper
    {
    }
}
