using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Map.Radar.Enums;
using ShooterEngine.GameCore.Game.Common.Map.Radar.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Map.Radar.Controller
{
    /// <summary>Holds the binder to the radar view and whether the radar is shown; the view has no logic units yet, so nothing is drawn.</summary>
    public class RadarController : IRadar
    {
        private IBinder<ERadarLogicUnit> _binder;

        public bool Shown { get; private set; }

        public void BinderInitialize(IBinder<ERadarLogicUnit> binder)
        {
            _binder = binder;
        }

        public void CustomUpdate(float deltaTime)
        {
        }

        public void Dispose()
        {
            _binder?.Dispose();
        }

        public void Show()
        {
            Shown = true;
        }
    }
}
