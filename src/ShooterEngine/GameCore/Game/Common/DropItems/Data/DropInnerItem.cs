using ShooterEngine.GameCore.Game.Common.DropItems.Enums;

namespace ShooterEngine.GameCore.Game.Common.DropItems.Data
{
    /// <summary>One item lying in a drop item: its table and its key there.</summary>
    public class DropInnerItem
    {
        public DropInnerItem(EDropInnerItemType type, string name)
        {
            Type = type;
            Name = name;
        }

        public EDropInnerItemType Type { get; }
        public string Name { get; }
    }
}
