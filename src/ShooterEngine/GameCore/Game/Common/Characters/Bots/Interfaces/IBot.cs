namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces
{
    public interface IBot
    {
        object Inventory { get; set; }
        object WeaponsContainer { get; set; }
    }
}
