using Engine.Extensions.WindowController.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Builders
{
    public class WindowControllerBuilder : IWindowControllerBuilder
    {
        public void Build()
        {
            throw new System.NotImplementedException();
        }
    }
}
