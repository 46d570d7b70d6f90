/*
 * Window types of the game scene, including a no-window state.
 */
namespace Engine.Extensions.WindowFSM.Interfaces
{
    public enum EGameWindowType
    {
        NothingWindow,
        BattleResultsWindow,
        InventoryWindow
    }
}
