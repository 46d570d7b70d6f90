using ShooterEngine.GameCore.Game.Common.Characters.Decals.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Decals
{
	public class DecalController : IDecalController
	{
	}
}
