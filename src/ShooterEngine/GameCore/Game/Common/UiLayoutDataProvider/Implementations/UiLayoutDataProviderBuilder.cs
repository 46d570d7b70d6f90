using ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Implementations
{
	public class UiLayoutDataProviderBuilder : IUiLayoutDataProviderBuilder
	{
	}
}
