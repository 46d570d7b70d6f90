using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.HudController.Enums;
using ShooterEngine.GameCore.Game.Common.HudController.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Armor.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Armor.Controllers
{
    /// <summary>Keeps the local player's armor state. Every player starts a match without armor, so the HUD armor gauge starts hidden.</summary>
    public class ArmorController : IArmorController
    {
        private readonly IHudController _hudController;
        private IPlayer _player;

        public ArmorController(IHudController hudController)
        {
            _hudController = hudController;
        }

        public void Initialize(IPlayer playerCharacter)
        {
            _player = playerCharacter;
            _hudController.SetElementState(EHudControllerElement.PlayerArmor, false);
        }

        public void Dispose()
        {
            _player = null;
        }
    }
}
