namespace ShooterEngine.General.MessageBox
{
    public class MessageBoxInfo
    {
        public string Caption { get; internal set; }
        public string Message { get; internal set; }
        public string CancelButtonText { get; internal set; }
    }
}
