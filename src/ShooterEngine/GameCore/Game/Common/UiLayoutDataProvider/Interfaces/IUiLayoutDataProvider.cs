/*
 * Source of the HUD layout: LoadData reads a layout from a folder, and GetElements then yields
 * each HUD element with its anchors.
 */
using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.HudController.Enums;
using ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Data;

namespace ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Interfaces
{
    public interface IUiLayoutDataProvider
    {
        IEnumerable<KeyValuePair<EHudControllerElement, UiLayoutElementData>> GetElements();
        void LoadData(string folderPath);
    }
}
