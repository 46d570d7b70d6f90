/*
 * Renders the kill feed with three parallel row sets: killer texts, weapon icons and victim texts,
 * each built from one serialized element. BinderInitialize builds the row sets, sets each count to
 * zero and listens for SetEvents. Each SetEvents gives all three sets the array's length and fills
 * row i from event i, so the rows match the latest array, which is sent whole each time.
 */
using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Data;
using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Enums;
using ShooterEngine.General.UiUtility;
using Engine.LBV.Interfaces;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.GameCore.Game.Common.GameEventsInfo.Views
{
    /// <summary>The game events feed: one line of killer, weapon icon and victim per event, copied from the first line.</summary>
    public class GameEventsInfoView : MonoBehaviour, IView<EGameEventsInfoLogicUnit>
    {
        [SerializeField] private Text _killerText;
        [SerializeField] private Image _weaponIcon;
        [SerializeField] private Text _victimText;

        private IBinder<EGameEventsInfoLogicUnit> _binder;
        private TemplateRows<Text> _killers;
        private TemplateRows<Image> _icons;
        private TemplateRows<Text> _victims;

        public void BinderInitialize(IBinder<EGameEventsInfoLogicUnit> binder)
        {
            _binder = binder;
            _killers = new TemplateRows<Text>(_killerText);
            _icons = new TemplateRows<Image>(_weaponIcon);
            _victims = new TemplateRows<Text>(_victimText);
            // All three counts start at zero, so no row is filled until the first SetEvents
            // arrives.
            _killers.SetCount(0);
            _icons.SetCount(0);
            _victims.SetCount(0);
            _binder.AddListenerObject(EGameEventsInfoLogicUnit.SetEvents, SetEvents);
        }

        private void SetEvents(object someObject)
        {
            // The payload must be a GameEventInfo array. The three sets are resized together so
            // that index i stands for the same event in each; e.g. four events give four rows in
            // each set, and row 0 holds the oldest.
            var events = (GameEventInfo[])someObject;
            _killers.SetCount(events.Length);
            _icons.SetCount(events.Length);
            _victims.SetCount(events.Length);
            for (var i = 0; i < events.Length; i++)
            {
                _killers[i].text = events[i].KillerName;
                _icons[i].sprite = events[i].WeaponIcon;
                _victims[i].text = events[i].VictimName;
            }
        }

        public void OnDestroy()
        {
            // The null check covers a view destroyed before BinderInitialize ever ran.
            _binder?.Dispose();
        }
    }
}
