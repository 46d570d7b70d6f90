namespace ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Interfaces
{
    public interface IAirplaneController
    {
    }
}
