/*
 * Players table view: on each SetRows event it sizes two template row lists, one of nickname texts
 * and one of kill texts, to the row count, then fills them in order.
 */
using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.PlayersTable.Enums;
using ShooterEngine.General.UiUtility;
using Engine.LBV.Interfaces;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.GameCore.Game.Common.PlayersTable.Views
{
    /// <summary>The players table: one row of nickname and kills per character, copied from the first row.</summary>
    public class PlayersTableControllerView : MonoBehaviour, IView<EPlayersTableLogicUnit>
    {
        [SerializeField] private Text _nicknameText;
        [SerializeField] private Text _killsText;

        private IBinder<EPlayersTableLogicUnit> _binder;
        private TemplateRows<Text> _nicknames;
        private TemplateRows<Text> _kills;

        public void BinderInitialize(IBinder<EPlayersTableLogicUnit> binder)
        {
            _binder = binder;
            // The serialized texts are handed to the row lists as their templates;
            // BinderInitialize must run before any SetRows event, or the lists do not exist yet.
            _nicknames = new TemplateRows<Text>(_nicknameText);
            _kills = new TemplateRows<Text>(_killsText);
            _binder.AddListenerObject(EPlayersTableLogicUnit.SetRows, SetRows);
        }

        private void SetRows(object someObject)
        {
            // The payload must be the KeyValuePair<string, int> array that the controller sends;
            // any other type makes the cast throw.
            var rows = (KeyValuePair<string, int>[])someObject;
            // Both lists get the same count, so nickname row i lines up with kills row i, and an
            // empty array sets both counts to zero.
            _nicknames.SetCount(rows.Length);
            _kills.SetCount(rows.Length);
            for (var i = 0; i < rows.Length; i++)
            {
                _nicknames[i].text = rows[i].Key;
                _kills[i].text = rows[i].Value.ToString();
            }
        }

        public void OnDestroy()
        {
            _binder?.Dispose();
        }
    }
}
