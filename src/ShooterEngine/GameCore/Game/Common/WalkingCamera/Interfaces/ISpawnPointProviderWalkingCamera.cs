using ShooterEngine.GameCore.Game.Common.WalkingCamera.Enums;
using Engine.LBV.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.Interfaces
{
	public interface ISpawnPointProviderWalkingCamera : ILogic<ESpawnPointProviderWalkingCameraLogicUnit>
	{
	}
}
