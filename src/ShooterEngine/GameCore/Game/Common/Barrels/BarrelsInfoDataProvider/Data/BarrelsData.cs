/*
 * Per-type barrel settings filled from JSON: starting hit points, damage at the blast centre and
 * blast radius.
 */
using ShooterEngine.GameCore.Game.Common.Barrels.Enums;

namespace ShooterEngine.GameCore.Game.Common.Barrels.BarrelsInfoDataProvider.Data
{
    public class BarrelsData
    {
        public BarrelsData()
        {
            
        }

        public EBarrelType Type { get; set; }
        public int Hp { get; set; }
        public int MaxDamage { get; set; }
        public float Radius { get; set; }
    }
}
