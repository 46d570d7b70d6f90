/*
 * Panel view bound to the kill camera logic: the Show event carries a nickname and weapon pair
 * that fills the two texts and turns the panel on, and the Hide event turns it off.
 */
using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.KillCamera.Enum;
using Engine.LBV.Interfaces;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.GameCore.Game.Common.KillCamera.View
{
    /// <summary>The kill camera's panel: who killed the player and with what, shown while the kill camera holds.</summary>
    public class KillCameraView : MonoBehaviour, IView<EKillCameraLogicUnit>
    {
        [SerializeField] private GameObject _panel;
        [SerializeField] private Text _killerNameText;
        [SerializeField] private Text _weaponNameText;

        private IBinder<EKillCameraLogicUnit> _binder;

        public void BinderInitialize(IBinder<EKillCameraLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(EKillCameraLogicUnit.Show, Show);
            _binder.AddListenerObject(EKillCameraLogicUnit.Hide, someObject => _panel.SetActive(false));
            // The panel starts hidden, so it appears only after the first Show event.
            _panel.SetActive(false);
        }

        private void Show(object someObject)
        {
            // The payload must be the KeyValuePair<string, string> of nickname and weapon name
            // that the controller sends; any other type makes the cast throw.
            var killerAndWeapon = (KeyValuePair<string, string>)someObject;
            _killerNameText.text = killerAndWeapon.Key;
            _weaponNameText.text = killerAndWeapon.Value;
            _panel.SetActive(true);
        }

        public void OnDestroy()
        {
            // Null-conditional because a view destroyed before binding has no binder.
            _binder?.Dispose();
        }
    }
}
