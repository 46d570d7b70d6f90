using ShooterEngine.GameCore.Game.Common.HudController.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.HudController.Controllers
{
    public class HudControllerBuilder : IHudControllerBuilder
    {
        public void Build(object playerCharacter)
        {
            throw new System.NotImplementedException();
        }
    }
}
