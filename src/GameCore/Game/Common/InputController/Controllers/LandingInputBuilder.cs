namespace GameCore.Game.Common.InputController.Controllers
{
	public class LandingInputBuilder
	{
	}
}
