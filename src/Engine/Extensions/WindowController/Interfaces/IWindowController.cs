namespace Engine.Extensions.WindowController.Interfaces
{
    public interface IWindowController<T>
    {
    }
}
