/*
 * Logic that holds the walking-camera points its view sends; GetAllSpawnPoints returns them,
 * possibly empty.
 */
using ShooterEngine.GameCore.Game.Common.WalkingCamera.Enums;
using Engine.LBV.Interfaces;
using System.Collections.Generic;
namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.Interfaces
{
	public interface ISpawnPointProviderWalkingCamera : ILogic<ESpawnPointProviderWalkingCameraLogicUnit>
	{
		IList<SpawnPointInfo> GetAllSpawnPoints();
	}
}
