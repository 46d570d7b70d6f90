using ShooterEngine.GameCore.Game.Common.TabMenu.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.TabMenu.Controllers
{
    /// <summary>The tab menu is bound to its view in setup and has no window of its own yet, so building it adds nothing.</summary>
    public class TabMenuBuilder : ITabMenuBuilder
    {
        public void Build()
        {
        }
    }
}
