
/*
 * Survival inventory actions: collect nearby drop items, and use an aid kit.
 */
namespace ShooterEngine.GameCore.Game.Survival.Operations.Implementations
{
    public interface IInventoryOperationsSurvival
    {
        void OpenAndCollectDropItems();
        void TryToUseAidKit();
    }
}
