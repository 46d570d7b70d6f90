/*
 * Contract for the holder of the scene's drop items. It lets a player collect one in reach,
 * removes an inner item by drop item id and index, and updates the action button.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.DropItems.Implementations;

namespace ShooterEngine.GameCore.Game.Common.DropItems.Interfaces
{
    public interface IDropItemMediator
    {
        void AddDropItem(DropItem dropItem);
        void CollectDropItemInReach(IPlayer player);
        void Dispose();
        void RemoveInnerItem(int dropItemId, int index);
        void UpdateActionButton(IPlayer player);
    }
}
