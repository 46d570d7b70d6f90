using System;

namespace ShooterEngine.GameCore.Game.Survival.Operations.Implementations
{
    public interface IInventoryOperationsSurvival
    {
        Action OpenAndCollectDropItems { get; set; }
        Action TryToUseAidKit { get; set; }
    }
}
