/*
 * Events on the game scene logic's binder. ExitButtonPress is the only one.
 */
namespace ShooterEngine.GameCore.Game.Common.GameSceneLogic.Enums
{
    public enum EGameSceneLogicUnit
    {
        ExitButtonPress
    }
}
