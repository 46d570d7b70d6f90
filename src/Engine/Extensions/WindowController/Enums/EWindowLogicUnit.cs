/*
 * Events that a window's logic and its view exchange through their binder.
 */
namespace Engine.Extensions.WindowController.Enums
{
	public enum EWindowLogicUnit
	{
		Show,
		Close,
		BackPress,
		OpenPress
	}
}
