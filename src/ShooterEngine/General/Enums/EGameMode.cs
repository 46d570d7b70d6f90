/*
 * The game modes the engine names: survival, polygon and deathmatch.
 */
namespace ShooterEngine.General.Enums
{
    public enum EGameMode
    {
        Survival,
        Polygon,
        Deathmatch
    }
}
