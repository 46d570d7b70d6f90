/*
 * Shows or hides a person figure with a nickname, driven only by binder messages from its logic;
 * it raises no events back.
 */
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.BattleResults.Enums;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.GameCore.Game.Common.BattleResults.Views
{
    public class BattleResultsPersonView : MonoBehaviour, IView<EBattleResultsPersonLogicUnit>
    {
        public GameObject Person;
        public Text Nickname;

        private IBinder<EBattleResultsPersonLogicUnit> _binder;

        public void BinderInitialize(IBinder<EBattleResultsPersonLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(EBattleResultsPersonLogicUnit.Show, Show);
            _binder.AddListenerObject(EBattleResultsPersonLogicUnit.Hide, Hide);
        }

        private void Show(object nickname)
        {
            // The payload must be a string nickname; a null string clears the text, and any other
            // type makes the cast throw.
            Nickname.text = (string)nickname;
            Person.SetActive(true);
        }

        private void Hide(object someObject)
        {
            // The payload is ignored.
            Person.SetActive(false);
        }
    }
}
