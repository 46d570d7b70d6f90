namespace ShooterEngine.General.MessageBox.Enums
{
    public enum EMessageBoxLogicUnit
    {
    }
}
