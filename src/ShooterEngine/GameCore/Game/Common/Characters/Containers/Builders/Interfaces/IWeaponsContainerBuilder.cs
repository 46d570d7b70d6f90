namespace ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders.Interfaces
{
    public interface IWeaponsContainerBuilder
    {
    }
}
