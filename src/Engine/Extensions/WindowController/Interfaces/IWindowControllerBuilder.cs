/*
 * Contract for a builder that sets up the game's window controller.
 */
namespace Engine.Extensions.WindowController.Interfaces
{
    public interface IWindowControllerBuilder
    {
        void Build();
    }
}
