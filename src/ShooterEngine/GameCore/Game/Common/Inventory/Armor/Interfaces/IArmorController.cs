namespace ShooterEngine.GameCore.Game.Common.Inventory.Armor.Interfaces
{
    public interface IArmorController
    {
        void Dispose();
        void Initialize(object playerCharacter);
    }
}
