/*
 * A game mode state that is updatable and must be disposed when left.
 */
using Engine.Extensions.Unity.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.Interfaces
{
    public interface IGameModeState : IUpdatable
    {
        void Dispose();
    }
}
