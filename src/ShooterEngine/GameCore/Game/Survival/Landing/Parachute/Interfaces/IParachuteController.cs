/*
 * Starts lowering the player to the ground after a jump.
 */
namespace ShooterEngine.GameCore.Game.Survival.Landing.Parachute.Interfaces
{
    public interface IParachuteController
    {
        void InitializeAirdrop();
    }
}
