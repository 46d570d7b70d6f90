/*
 * Contract for skin data; it declares no members.
 */
namespace ShooterEngine.General.SkinsDataProvider.Interfaces
{
    public interface ISkinsDataProvider
    {
    }
}
