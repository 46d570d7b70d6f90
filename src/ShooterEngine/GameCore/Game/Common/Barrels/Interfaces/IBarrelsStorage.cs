/*
 * A collection of barrels that can be added to, removed from, counted and enumerated.
 */
using System.Collections.Generic;

namespace ShooterEngine.GameCore.Game.Common.Barrels.Interfaces
{
    public interface IBarrelsStorage
    {
        int Count { get; }

        void Add(IBarrel barrel);
        void Remove(IBarrel barrel);
        IEnumerable<IBarrel> GetBarrels();
    }
}
