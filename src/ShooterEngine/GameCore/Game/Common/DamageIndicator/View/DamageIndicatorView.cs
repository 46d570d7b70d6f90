using ShooterEngine.GameCore.Game.Common.DamageIndicator.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.DamageIndicator.View
{
    /// <summary>An arrow from the screen's middle, turned towards the last hit; at no turn it points up, which is ahead.</summary>
    public class DamageIndicatorView : MonoBehaviour, IView<EDamageIndicatorLogicUnit>
    {
        [SerializeField] private RectTransform _arrow;

        private IBinder<EDamageIndicatorLogicUnit> _binder;

        public void BinderInitialize(IBinder<EDamageIndicatorLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(EDamageIndicatorLogicUnit.Show, Show);
            _binder.AddListenerObject(EDamageIndicatorLogicUnit.Hide, someObject => _arrow.gameObject.SetActive(false));
        }

        /// <summary>UI turns count anticlockwise, so a hit from the right turns the arrow by -90.</summary>
        private void Show(object someObject)
        {
            _arrow.localEulerAngles = new Vector3(0, 0, -(float)someObject);
            _arrow.gameObject.SetActive(true);
        }

        public void OnDestroy()
        {
            _binder?.Dispose();
        }
    }
}
