/*
 * Contract for setting up the tab menu once, before use.
 */
namespace ShooterEngine.GameCore.Game.Common.TabMenu.Interfaces
{
    public interface ITabMenuBuilder
    {
        void Build();
    }
}
