namespace Engine.Extensions.WindowController.Controllers
{
	public class WindowControllerGame<T>
	{
	}
}
