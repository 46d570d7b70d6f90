/*
 * Contract for building the game scene in one call.
 */
namespace ShooterEngine.GameCore.Game.Common.GameSceneLogic.Interfaces
{
    public interface IGameSceneBuilder
    {
        void Build();
    }
}
