/*
 * Holds a character's avatar controllers. Four are plain settable properties, while the parachute
 * controller is read-only from outside and changes only through SetParachuteController.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Interfaces;
using ShooterEngine.GameCore.Game.Survival.Landing.Parachute.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Controller
{
	public class AvatarsContainer : IAvatarsContainer
	{
		public IAvatarAnimationController AvatarAnimationController { get; set; }
		public IAvatarHittingController AvatarHittingController { get; set; }
		public IAvatarController AvatarController { get; set; }
		public IAvatarCameraController AvatarCameraController { get; set; }
		public IParachuteController ParachuteController { get; private set; }

		/// <summary>
		/// Replaces any earlier parachute controller; null is stored as given.
		/// </summary>
		public void SetParachuteController(IParachuteController parachuteController)
		{
			ParachuteController = parachuteController;
		}
	}
}
