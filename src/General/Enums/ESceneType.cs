/*
 * Scene kinds that scene navigation loads and that SceneEntryPoint chooses infrastructure by.
 */
namespace General.Enums
{
	public enum ESceneType
	{
        Game,
        Login,
        Lobby,
        Polygon,
        Restart
    }
}
