namespace Network.Interfaces
{
    public interface IStatisticContainer
    {
    }
}
