namespace ShooterEngine.GameCore.Game.Common.Characters.Containers.Interfaces
{
    public interface IWeaponsContainer
    {
    }
}
