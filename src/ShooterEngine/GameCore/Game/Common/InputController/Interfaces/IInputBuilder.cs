namespace ShooterEngine.GameCore.Game.Common.InputController.Interfaces
{
    public interface IInputBuilder
    {
    }
}
