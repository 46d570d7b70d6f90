/*
 * The crosshair hit logic: set up once by Inititalize, then updated through IUpdatable.
 */
using Engine.Extensions.Unity.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.CrosshairHit.Interfaces
{
    public interface ICrosshairHitController : IUpdatable
    {
        void Inititalize();
    }
}
