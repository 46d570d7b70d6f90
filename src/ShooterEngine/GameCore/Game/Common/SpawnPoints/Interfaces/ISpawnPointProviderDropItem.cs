/*
 * Drop item spawn point logic contract: bound to a view, returns every spawn point it holds.
 */
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Enums;
using Engine.LBV.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces
{
	public interface ISpawnPointProviderDropItem : ILogic<ESpawnPointProviderDropItemLogicUnit>
	{
		SpawnPointInfo[] GetAllSpawnPoints();
	}
}
