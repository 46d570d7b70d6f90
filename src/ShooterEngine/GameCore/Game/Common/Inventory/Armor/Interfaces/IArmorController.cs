/*
 * Armor state for one player: Initialize binds the player, and Dispose releases it.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.Inventory.Armor.Interfaces
{
    public interface IArmorController
    {
        void Dispose();
        void Initialize(IPlayer playerCharacter);
    }
}
