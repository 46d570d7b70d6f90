using ShooterEngine.GameCore.Game.Common.HudController.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.HudController.Controllers
{
    /// <summary>Prepares the HUD for the local player's match once its view is bound.</summary>
    public class HudControllerBuilder : IHudControllerBuilder
    {
        private readonly IHudController _hudController;

        public HudControllerBuilder(IHudController hudController)
        {
            _hudController = hudController;
        }

        public void Build(object playerCharacter)
        {
            _hudController.Initialize();
        }
    }
}
