using ShooterEngine.GameCore.Game.Common.Barrels.Implementations;

namespace ShooterEngine.GameCore.Game.Common.Barrels.Interfaces
{
    public interface IBarrelsStorage
    {
        void Add(IBarrel barrel);
    }
}
