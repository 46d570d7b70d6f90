/*
 * Implements I3DAudioController with an empty body that adds no members.
 */
using Engine.Extensions.AudioController.Interfaces;

namespace Engine.Extensions.AudioController.Controllers
{
	public class AudioController3D : I3DAudioController
	{
	}
}
