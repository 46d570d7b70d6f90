namespace ShooterEngine.GameCore.Game.Common.Characters.Decals.Interfaces
{
    public interface IDecalController
    {
    }
}
