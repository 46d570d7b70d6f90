using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Decals.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Decals.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Decals
{
    public class DecalController : IDecalController
    {
        public void BinderInitialize(IBinder<EDecalLogicUnit> binder)
        {
            throw new System.NotImplementedException();
        }

        public void CustomUpdate(float deltaTime)
        {
            throw new System.NotImplementedException();
        }

        public void SetMaxDistanceForDraw(float decalsMaxDistanceForDraw)
        {
            throw new System.NotImplementedException();
        }

        public void SetVisible(object v)
        {
            throw new System.NotImplementedException();
        }

        public void SetVisibleHp(bool v)
        {
            throw new System.NotImplementedException();
        }

        public void SetVisibleNickname(bool v)
        {
            throw new System.NotImplementedException();
        }
    }
}
