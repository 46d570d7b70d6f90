using System.Linq;
using Engine.Extensions.WindowFSM.Interfaces;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.DropItems.Interfaces;
using ShooterEngine.GameCore.Game.Common.HudController.Enums;
using ShooterEngine.GameCore.Game.Common.HudController.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Enums;
using ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Interfaces;

namespace ShooterEngine.GameCore.Game.Survival.Operations.Implementations
{
    /// <summary>
    /// The survival inventory actions for the local player: the action button takes what the drop
    /// item in reach holds and opens the inventory window; the aid kit button heals by the first aid
    /// kit carried, as its table says, and none is spent at full health. The aid kit count is shown,
    /// and the aid kit button only while there is one.
    /// </summary>
    public class InventoryOperationsSurvival : IInventoryOperationsSurvival, ILogic<EAidKitsLogicUnit>
    {
        private readonly IDropItemMediator _dropItemMediator;
        private readonly IWindowFSM<EGameWindowType> _windowFsm;
        private readonly IHudController _hudController;
        private readonly IAidKitsDataProvider _aidKitsDataProvider;
        private readonly IPlayer _localPlayer;
        private IBinder<EAidKitsLogicUnit> _binder;

        public InventoryOperationsSurvival(IDropItemMediator dropItemMediator, IWindowFSM<EGameWindowType> windowFsm, IHudController hudController,
            IAidKitsDataProvider aidKitsDataProvider, IPlayer localPlayer)
        {
            _dropItemMediator = dropItemMediator;
            _windowFsm = windowFsm;
            _hudController = hudController;
            _aidKitsDataProvider = aidKitsDataProvider;
            _localPlayer = localPlayer;
        }

        public void BinderInitialize(IBinder<EAidKitsLogicUnit> binder)
        {
            _binder = binder;
        }

        public void OpenAndCollectDropItems()
        {
            _dropItemMediator.CollectDropItemInReach(_localPlayer);
            _windowFsm.Advance(EGameWindowType.InventoryWindow);
            ShowAidKits();
        }

        public void TryToUseAidKit()
        {
            var aidKit = _localPlayer.Inventory.AidKits.GetContainsItems().FirstOrDefault();
            var model = _localPlayer.Model;
            if (aidKit == null || model.Hp == model.MaxHp)
                return;

            _localPlayer.Inventory.AidKits.Remove(aidKit);
            model.SetHp(model.Hp + _aidKitsDataProvider.GetHeal(aidKit));
            ShowAidKits();
        }

        private void ShowAidKits()
        {
            var count = _localPlayer.Inventory.AidKits.GetContainsItems().Count();
            _binder.InvokeEvent(EAidKitsLogicUnit.SetCount, count);
            _hudController.SetElementState(EHudControllerElement.AidKitButton, count > 0);
        }
    }
}
