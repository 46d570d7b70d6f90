using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Decals.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Decals.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Decals
{
    /// <summary>
    /// Keeps the decal settings that game modes choose: whether decals show at all, which parts
    /// show, and how far away they are drawn. The decal view has no logic units yet, so there is
    /// nothing to redraw per frame.
    /// </summary>
    public class DecalController : IDecalController
    {
        private IBinder<EDecalLogicUnit> _binder;

        public bool Visible { get; private set; }
        public bool VisibleHp { get; private set; }
        public bool VisibleNickname { get; private set; }
        public float MaxDistanceForDraw { get; private set; }

        public void BinderInitialize(IBinder<EDecalLogicUnit> binder)
        {
            _binder = binder;
        }

        public void CustomUpdate(float deltaTime)
        {
        }

        public void SetMaxDistanceForDraw(float decalsMaxDistanceForDraw)
        {
            MaxDistanceForDraw = decalsMaxDistanceForDraw;
        }

        public void SetVisible(bool visible)
        {
            Visible = visible;
        }

        public void SetVisibleHp(bool visible)
        {
            VisibleHp = visible;
        }

        public void SetVisibleNickname(bool visible)
        {
            VisibleNickname = visible;
        }
    }
}
