/*
 * The one event DecalController raises to DecalControllerView, with position-text pairs as its
 * payload.
 */
namespace ShooterEngine.GameCore.Game.Common.Characters.Decals.Enums
{
	public enum EDecalLogicUnit
	{
		SetDecals
	}
}
