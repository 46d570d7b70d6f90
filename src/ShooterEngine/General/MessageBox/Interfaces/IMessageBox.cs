namespace ShooterEngine.General.MessageBox.Interfaces
{
    public interface IMessageBox
    {
    }
}
