namespace ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views
{
    public class AvatarTransformPoints
    {
    }
}
