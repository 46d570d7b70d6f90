/*
 * SetVisible goes from logic to view; the two presses come back.
 */
namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Enums
{
	public enum EBotManagerUiLogicUnit
	{
		SetVisible,
		AddBotButtonPressed,
		RemoveAllBotsButtonPressed
	}
}
