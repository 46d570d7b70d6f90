using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces
{
    public interface IBot : ICharacter
    {
        IInventory Inventory { get; }
    }
}
