namespace Engine.Extensions.WindowController.Interfaces
{
    /// <summary>A window that the window controller shows when its state opens and closes when another opens.</summary>
    public interface IWindow
    {
        void Show();
        void Close();
    }
}
