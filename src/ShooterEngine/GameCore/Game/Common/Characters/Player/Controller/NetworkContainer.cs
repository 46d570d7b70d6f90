namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Controller
{
    public class NetworkContainer
    {
        private bool isLocal;

        public NetworkContainer(bool isLocal)
        {
            this.isLocal = isLocal;
        }
    }
}
