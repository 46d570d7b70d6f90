/*
 * Empty contract for 3D audio; it declares no members.
 */
namespace Engine.Extensions.AudioController.Interfaces
{
	public interface I3DAudioController
	{
	}
}
