/*
 * Listens for the two player info events and writes each payload's ToString into its Text; it
 * keeps no reference to the binder.
 */
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo.Enums;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo
{
    /// <summary>The local player's hp and kill count on the HUD.</summary>
    public class PlayerInfoView : MonoBehaviour, IView<EPlayerInfoLogicUnit>
    {
        [SerializeField] private Text _hpText;
        [SerializeField] private Text _killsText;

        public void BinderInitialize(IBinder<EPlayerInfoLogicUnit> binder)
        {
            // The int arrives boxed as object; ToString gives its plain decimal digits, such as
            // 75.
            binder.AddListenerObject(EPlayerInfoLogicUnit.SetHp, hp => _hpText.text = hp.ToString());
            binder.AddListenerObject(EPlayerInfoLogicUnit.SetKills, kills => _killsText.text = kills.ToString());
        }
    }
}
