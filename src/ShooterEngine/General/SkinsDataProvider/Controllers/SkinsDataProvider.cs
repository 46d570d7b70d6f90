using ShooterEngine.General.SkinsDataProvider.Interfaces;

namespace ShooterEngine.General.SkinsDataProvider.Controllers
{
    /// <summary>The skins the game knows; the battle results take it but ask it nothing yet.</summary>
    public class SkinsDataProvider : ISkinsDataProvider
    {
    }
}
