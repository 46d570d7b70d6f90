/*
 * An updatable controller with one extra call that starts performance counting.
 */
using Engine.Extensions.Unity.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.BattlePerfomace.Interfaces
{
    public interface IBattlePerfomanceController : IUpdatable
    {
        void StartPerfomanceCounting();
    }
}
