using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Survival.DeathArea.Enums;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Survival.DeathArea.Views
{
    /// <summary>The safe circle on the map: it stands at the circle's centre and is scaled to its size.</summary>
    public class DeathAreaView : MonoBehaviour, IView<EDeathAreaLogicUnit>
    {
        public void BinderInitialize(IBinder<EDeathAreaLogicUnit> binder)
        {
            binder.AddListenerObject(EDeathAreaLogicUnit.SetRadius, radius =>
            {
                var diameter = 2f * (float)radius;
                transform.localScale = new Vector3(diameter, transform.localScale.y, diameter);
            });
            binder.InvokeEvent(EDeathAreaLogicUnit.SetCenter, transform.position);
        }
    }
}
