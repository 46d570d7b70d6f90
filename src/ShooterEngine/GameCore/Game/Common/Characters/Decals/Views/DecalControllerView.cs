/*
 * BinderInitialize builds the label rows from the serialized template and listens for SetDecals.
 * Each event resizes the rows to the array's length, then moves label i to pair i's position and
 * gives it pair i's text. OnDestroy disposes the binder.
 */
using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.Characters.Decals.Enums;
using ShooterEngine.General.UiUtility;
using Engine.LBV.Interfaces;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.GameCore.Game.Common.Characters.Decals.Views
{
    /// <summary>The decals, in the world: one label per character at the point it is given, copied from the first label.</summary>
    public class DecalControllerView : MonoBehaviour, IView<EDecalLogicUnit>
    {
        [SerializeField] private Text _decalText;

        private IBinder<EDecalLogicUnit> _binder;
        private TemplateRows<Text> _decals;

        public void BinderInitialize(IBinder<EDecalLogicUnit> binder)
        {
            _binder = binder;
            _decals = new TemplateRows<Text>(_decalText);
            _binder.AddListenerObject(EDecalLogicUnit.SetDecals, SetDecals);
        }

        private void SetDecals(object someObject)
        {
            // The payload must be a KeyValuePair<Vector3, string> array, as DecalController sends;
            // any other type makes the cast throw.
            var decals = (KeyValuePair<Vector3, string>[])someObject;
            _decals.SetCount(decals.Length);
            for (var i = 0; i < decals.Length; i++)
            {
                // Key is a world position, set directly on the label's transform.
                _decals[i].transform.position = decals[i].Key;
                _decals[i].text = decals[i].Value;
            }
        }

        public void OnDestroy()
        {
            _binder?.Dispose();
        }
    }
}
