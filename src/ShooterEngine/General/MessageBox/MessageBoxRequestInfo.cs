namespace ShooterEngine.General.MessageBox
{
    public class MessageBoxRequestInfo
    {
        public string Caption { get; internal set; }
        public string Message { get; internal set; }
        public string CancelButtonText { get; internal set; }
        public string ActionButtonText { get; internal set; }
    }
}
