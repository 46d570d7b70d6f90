/*
 * Payload the award controller sends with Show. The setters are internal, so only this assembly
 * fills it in. An empty Caption makes the view hide the caption.
 */
using ShooterEngine.GameCore.Lobby.ItemAwardWindow.Enums;
using UnityEngine;

namespace ShooterEngine.GameCore.Lobby.ItemAwardWindow.Data
{
    public class ItemAwardWindowData
    {
        public Sprite Sprite { get; internal set; }
        public string Title { get; internal set; }
        public string ButtonText { get; internal set; }
        public string Caption { get; internal set; }
        public EItemAwardContentType ContentType { get; internal set; }
    }
}
