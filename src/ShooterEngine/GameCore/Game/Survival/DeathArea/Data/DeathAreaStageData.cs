namespace ShooterEngine.GameCore.Game.Survival.DeathArea.Data
{
    /// <summary>One shrink of the death area: it waits Delay seconds, then shrinks over Duration seconds to SizeScale of its radius; outside it, characters lose DamagePerSecond hp each second.</summary>
    public class DeathAreaStageData
    {
        public double Delay;
        public double Duration;
        public double SizeScale;
        public int DamagePerSecond;
    }
}
