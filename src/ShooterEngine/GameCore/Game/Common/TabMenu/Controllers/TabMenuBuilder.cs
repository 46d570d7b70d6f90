using ShooterEngine.GameCore.Game.Common.TabMenu.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.TabMenu.Controllers
{
    public class TabMenuBuilder : ITabMenuBuilder
    {
        public void Build()
        {
            throw new System.NotImplementedException();
        }
    }
}
