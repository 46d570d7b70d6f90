using ShooterEngine.GameCore.Lobby.Enums;

namespace Engine.Extensions.WindowFSM.Interfaces
{
    public interface IWindowFSM<T>
    {
        void Advance(EGameWindowType nothingWindow);
        void Initialize(ELobbyWindowType mainMenu);
    }
}
