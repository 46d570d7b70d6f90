/*
 * Text for a plain message box: caption, body and the one close button label.
 */
namespace ShooterEngine.General.MessageBox.Data
{
    public class MessageBoxInfo
    {
        public string Caption { get; set; }
        public string Message { get; set; }
        public string CancelButtonText { get; set; }
    }
}
