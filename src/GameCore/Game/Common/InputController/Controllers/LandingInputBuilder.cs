/*
 * Holds the local player passed to BuildLocalPlayerInput until Dispose clears it, and hooks no
 * buttons, look drags or updates.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;
namespace GameCore.Game.Common.InputController.Controllers
{
	public class LandingInputBuilder : IInputBuilder
	{
		public IPlayer LocalPlayer { get; private set; }

		public void BuildLocalPlayerInput(IPlayer localPlayer)
		{
			LocalPlayer = localPlayer;
		}

		public void Dispose()
		{
			LocalPlayer = null;
		}
	}
}
