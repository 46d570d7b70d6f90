/*
 * Language settings window view with no behaviour beyond the base WindowView.
 */
using Engine.Extensions.WindowController.Views;

namespace ShooterEngine.General.SettingsWindow.Views
{
    public class SettingsLanguageView : WindowView
    {
    }
}
