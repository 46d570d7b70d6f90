using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;

namespace GameCore.Game.Common.InputController.Controllers
{
	public class GameInputBuilder : IInputBuilder
	{
	}
}
