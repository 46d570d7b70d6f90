/*
 * Text for a request box: the caption, body and cancel label, plus the action button label.
 */
namespace ShooterEngine.General.MessageBox.Data
{
    public class MessageBoxRequestInfo
    {
        public string Caption { get; set; }
        public string Message { get; set; }
        public string CancelButtonText { get; set; }
        public string ActionButtonText { get; set; }
    }
}
