/*
 * Makes a barrel in one call and returns it as an IBarrel.
 */
namespace ShooterEngine.GameCore.Game.Common.Barrels.Interfaces
{
    public interface IBarrelsFactory
    {
        IBarrel CreateBarrelStart();
    }
}
