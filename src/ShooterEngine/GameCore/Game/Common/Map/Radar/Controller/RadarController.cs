using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Map.Radar.Enums;
using ShooterEngine.GameCore.Game.Common.Map.Radar.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Map.Radar.Controller
{
    public class RadarController : IRadar
    {
        public void BinderInitialize(IBinder<ERadarLogicUnit> binder)
        {
            throw new System.NotImplementedException();
        }

        public void CustomUpdate(float deltaTime)
        {
            throw new System.NotImplementedException();
        }

        public void Dispose()
        {
            throw new System.NotImplementedException();
        }

        public void Show()
        {
            throw new System.NotImplementedException();
        }
    }
}
