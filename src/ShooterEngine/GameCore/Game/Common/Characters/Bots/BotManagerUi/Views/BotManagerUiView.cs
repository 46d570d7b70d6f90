using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Views
{
    public class BotManagerUiView : MonoBehaviour, IView<EBotManagerUiLogicUnit>
    {
        private IBinder<EBotManagerUiLogicUnit> _binder;

        public void BinderInitialize(IBinder<EBotManagerUiLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
