/*
 * Contract for camera logic that is bound to its view, updated each frame and told which character
 * to face.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.FollowingCamera.Enums;
using Engine.Extensions.Unity.Interfaces;
using Engine.LBV.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.FollowingCamera.Interfaces
{
	public interface IFollowingCamera : ILogic<EFollowingCamera>, IUpdatable
	{
		void Follow(ICharacter target);
	}
}
