using ShooterEngine.GameCore.Lobby.Enums;
using ShooterEngine.GameCore.Lobby.RoomCreator.Interfaces;

namespace Engine.Extensions.WindowController.Interfaces
{
    public interface IWindowController<T>
    {
        void AddWindow(ELobbyWindowType roomCreatorWindow, IRoomCreatorController roomCreatorController);
    }
}
