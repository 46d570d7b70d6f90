namespace ShooterEngine.GameCore.Game.Common.HudController.Enums
{
    public enum EHudControllerElement
    {
    }
}
