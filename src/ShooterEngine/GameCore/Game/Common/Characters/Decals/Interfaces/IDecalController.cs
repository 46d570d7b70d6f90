namespace ShooterEngine.GameCore.Game.Common.Characters.Decals.Interfaces
{
    public interface IDecalController
    {
        void SetMaxDistanceForDraw(float decalsMaxDistanceForDraw);
        void SetVisible(object v);
        void SetVisibleHp(bool v);
        void SetVisibleNickname(bool v);
    }
}
