/*
 * Keeps the list of live barrels with no duplicates. Null arguments throw, adding a barrel already
 * present and removing one that is absent both do nothing, and GetBarrels returns the list itself,
 * so callers see later changes.
 */
using System;
using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.Barrels.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Barrels.Implementations
{
    public class BarrelsStorage : IBarrelsStorage
    {
        public BarrelsStorage()
        {
            this._barrels = new List<IBarrel>();
        }
        public int Count => _barrels.Count;

        public void Add(IBarrel barrel)
        {
            if (barrel == null) throw new Exception("Error. Barrel shouldn't be null.");

            if(!_barrels.Contains(barrel))
                this._barrels.Add(barrel);
        }

        public void Remove(IBarrel barrel)
        {
            if (barrel == null) throw new Exception("Error. Barrel shouldn't be null.");
            
            if(_barrels.Contains(barrel))
                this._barrels.Remove(barrel);
        }

        public IEnumerable<IBarrel> GetBarrels()
        {
            // The live list is returned, not a snapshot; changing storage while a caller
            // enumerates it will break that enumeration.
            return this._barrels;
        }
        
        private IList<IBarrel> _barrels;
    }
}
