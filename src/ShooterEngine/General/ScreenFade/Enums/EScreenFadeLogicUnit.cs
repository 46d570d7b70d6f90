/*
 * The one event ScreenFadeView handles; it carries the cover alpha as a float.
 */
namespace ShooterEngine.General.ScreenFade.Enums
{
	public enum EScreenFadeLogicUnit
	{
		SetAlpha
	}
}
