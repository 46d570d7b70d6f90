/*
 * The death area logic: set the start radius, start ticking with Run, and stop with Dispose.
 */
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Survival.DeathArea.Enums;

namespace ShooterEngine.GameCore.Game.Survival.DeathArea.Interfaces
{
    public interface IDeathAreaController : ILogic<EDeathAreaLogicUnit>
    {
        void Dispose();
        void Initialize(float startRadius);
        void Run();
    }
}
