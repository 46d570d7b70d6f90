/*
 * Contract for laying out the match's starting drop items.
 */
namespace ShooterEngine.GameCore.Game.Common.DropItems.Interfaces
{
	public interface IDropItemSpawner
	{
		void SpawnDropItems();
	}
}
