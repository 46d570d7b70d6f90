using ShooterEngine.GameCore.Game.Common.Map.Radar.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Map.Radar.Controller
{
	public class RadarController : IRadar
	{
	}
}
