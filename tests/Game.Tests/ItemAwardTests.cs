/*
 * Checks the item award window through a recording view that keeps every Show payload. A currency
 * award uses the big currency icon from Resources, and a select or close press answers the award's
 * callback exactly once, true for select and false for close.
 */
using Engine.LBV.Controllers;
using Engine.PluginWrappers.Localization.Controllers;
using ShooterEngine.GameCore.Lobby.IconsDataProvider.Controllers;
using ShooterEngine.GameCore.Lobby.ItemAwardWindow.Controllers;
using ShooterEngine.GameCore.Lobby.ItemAwardWindow.Data;
using ShooterEngine.GameCore.Lobby.ItemAwardWindow.Enums;
using ShooterEngine.General.Enums;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ItemAwardTests
    {
        [Fact]
        public void AwardWindowShowsBigCurrencyIconAndReportsTheChoiceOnce()
        {
            var bigIcon = new Sprite { name = "SoftBig" };
            // The icon provider loads from this registered path; Assert.Same below shows it
            // returns this exact sprite.
            Resources.Register("CurrencyIcons/SoftBig", bigIcon);
            // The language getter always returns "English", and the language setter ignores what
            // it gets.
            var window = new ItemAwardWindowController(new IconsDataProvider(), new I2TranslateController(() => "English", language => { }));
            var view = new RecordingView<EItemAwardWindowLogicUnity>(EItemAwardWindowLogicUnity.Show);
            window.Bind(view);

            var answers = new System.Collections.Generic.List<bool>();
            window.ShowCurrency(ECurrencyType.Soft, "Daily reward", "500", answers.Add);
            // Values[0] is the payload of the first Show event.
            var data = (ItemAwardWindowData)view.Values[0];
            Assert.Equal(EItemAwardContentType.Currency, data.ContentType);
            Assert.Same(bigIcon, data.Sprite);
            Assert.Equal("TAKE", data.ButtonText);

            view.Press(EItemAwardWindowLogicUnity.ButtonSelectPress);
            // Select already answered this award, so the close that follows adds nothing.
            view.Press(EItemAwardWindowLogicUnity.ButtonClosePress);
            Assert.Equal(new[] { true }, answers);

            // A skin award with no sprite shows "SELECT" instead of "TAKE".
            window.ShowSkin(null, "Soldier", answers.Add);
            Assert.Equal("SELECT", ((ItemAwardWindowData)view.Values[1]).ButtonText);
            view.Press(EItemAwardWindowLogicUnity.ButtonClosePress);
            Assert.Equal(new[] { true, false }, answers);

            // A closing callback that opens the next award gets that award's answer.
            window.ShowSkin(null, "Soldier", first => window.ShowCurrency(ECurrencyType.Soft, "Daily reward", "500", answers.Add));
            // Close answers the skin with false, which the lambda ignores, and opens the currency
            // award; select then adds true.
            view.Press(EItemAwardWindowLogicUnity.ButtonClosePress);
            view.Press(EItemAwardWindowLogicUnity.ButtonSelectPress);
            Assert.Equal(new[] { true, false, true }, answers);
        }
    }
}
