namespace ShooterEngine.GameCore.Game.Common.Characters.Containers
{
    public class CharacterModel
    {
        private string nickname;
        private int v1;
        private int v2;

        public CharacterModel(string nickname, int v1, int v2)
        {
            this.nickname = nickname;
            this.v1 = v1;
            this.v2 = v2;
        }
    }
}
