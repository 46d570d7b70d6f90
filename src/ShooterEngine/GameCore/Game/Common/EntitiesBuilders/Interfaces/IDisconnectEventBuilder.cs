namespace ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Interfaces
{
    public interface IDisconnectEventBuilder
    {
        object Disconnect { get; set; }

        void Build(object playerCharacter);
        void Dispose();
    }
}
