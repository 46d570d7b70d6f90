/*
 * Walking camera logic: it is updated through IUpdatable, bound to its view, and started by Walk,
 * which calls onFinish when the walk is done.
 */
using ShooterEngine.GameCore.Game.Common.WalkingCamera.Enums;
using Engine.LBV.Interfaces;
using Engine.Extensions.Unity.Interfaces;
using System;
using System.Collections.Generic;
namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.Interfaces
{
    public interface IWalkingCamera : IUpdatable, ILogic<EWalkingCameraLogicUnit>
    {
        void Walk(IList<SpawnPointInfo> points, Action onFinish);
    }
}
