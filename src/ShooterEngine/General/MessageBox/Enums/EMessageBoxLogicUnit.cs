namespace ShooterEngine.General.MessageBox.Enums
{
    /// <summary>
    /// Binder events of the message box; MessageBoxController sends the first five and listens for
    /// the two button presses.
    /// </summary>
    public enum EMessageBoxLogicUnit
    {
        SetMessageData,
        SetRequestMessageData,
        SetActionButtonState,
        Show,
        Hide,
        ActionButtonPressed,
        CancelButtonPressed
    }
}
