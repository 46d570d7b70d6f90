/*
 * The settings game modes set on the decal logic, which binds to EDecalLogicUnit events.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Decals.Enums;
using Engine.Extensions.Unity.Interfaces;
using Engine.LBV.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.Characters.Decals.Interfaces
{
    public interface IDecalController : ILogic<EDecalLogicUnit>, IUpdatable
    {
        /// <summary>
        /// Distance from the local player, inclusive, beyond which no decal is drawn.
        /// </summary>
        void SetMaxDistanceForDraw(float decalsMaxDistanceForDraw);
        void SetVisible(bool visible);
        void SetVisibleHp(bool v);
        void SetVisibleNickname(bool v);
    }
}
