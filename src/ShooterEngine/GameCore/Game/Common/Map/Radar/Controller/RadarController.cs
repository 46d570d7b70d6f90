using ShooterEngine.GameCore.Game.Common.Map.Radar.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Map.Radar.Controller
{
    public class RadarController : IRadar
    {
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
