namespace ShooterEngine.GameCore.Lobby.RoomCreator.Interfaces
{
	public interface IRoomCreatorController
	{
	}
}
