using ShooterEngine.GameCore.Game.Common.Map.Radar.Enums;
using Engine.LBV.Interfaces;
using Engine.Extensions.Unity.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.Map.Radar.Interfaces
{
    public interface IRadar : IUpdatable, ILogic<ERadarLogicUnit>
    {
        void Dispose();
        void Show();
    }
}
