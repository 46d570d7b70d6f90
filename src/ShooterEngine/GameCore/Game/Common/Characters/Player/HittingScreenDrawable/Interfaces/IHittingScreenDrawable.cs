/*
 * Logic told of hits through Hit and bound to EHittingScreenDrawableLogicUnit events.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.HittingScreenDrawable.Enums;
using Engine.LBV.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.Characters.Player.HittingScreenDrawable.Interfaces
{
    public interface IHittingScreenDrawable : ILogic<EHittingScreenDrawableLogicUnit>
    {
        void Hit();
    }
}
