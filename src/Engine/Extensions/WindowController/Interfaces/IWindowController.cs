namespace Engine.Extensions.WindowController.Interfaces
{
    /// <summary>Keeps the window registered for each window type and which one is open.</summary>
    public interface IWindowController<T>
    {
        T OpenedWindow { get; }

        void AddWindow(T windowType, object window);
        void Open(T windowType);
    }
}
