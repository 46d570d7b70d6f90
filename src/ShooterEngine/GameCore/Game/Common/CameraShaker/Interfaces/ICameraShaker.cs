/*
 * Camera shaker logic; it adds nothing to the binder-based ILogic contract.
 */
using ShooterEngine.GameCore.Game.Common.CameraShaker.Enums;
using Engine.LBV.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.CameraShaker.Interfaces
{
	public interface ICameraShaker : ILogic<ECameraShakerLogicUnit>
	{
	}
}
