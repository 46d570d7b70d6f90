namespace Engine.Extensions.WindowFSM.Interfaces
{
    public interface IWindowFSM<T>
    {
    }
}
