namespace Engine.Extensions.WindowFSM.Interfaces
{
    /// <summary>The window state machine: one window state at a time.</summary>
    public interface IWindowFSM<T>
    {
        void Advance(T state);
        void Initialize(T state);
    }
}
