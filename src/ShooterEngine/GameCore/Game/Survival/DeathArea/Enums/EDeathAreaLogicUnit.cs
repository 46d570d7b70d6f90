/*
 * Binder messages between death area logic and view: centre in, radius out.
 */
namespace ShooterEngine.GameCore.Game.Survival.DeathArea.Enums
{
    public enum EDeathAreaLogicUnit
    {
        SetCenter,
        SetRadius
    }
}
