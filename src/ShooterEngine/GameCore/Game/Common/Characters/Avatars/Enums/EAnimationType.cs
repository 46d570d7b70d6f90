namespace ShooterEngine.GameCore.Game.Common.Characters.Avatars.Enums
{
    public enum EAnimationType
    {
    }
}
