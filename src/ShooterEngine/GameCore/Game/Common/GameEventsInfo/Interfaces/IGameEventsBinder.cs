/*
 * Contract for subscribing the kill feed to character deaths and unsubscribing it.
 */
namespace ShooterEngine.GameCore.Game.Common.GameEventsInfo.Interfaces
{
    public interface IGameEventsBinder
    {
        void BindEvents();
        void Dispose();
    }
}
