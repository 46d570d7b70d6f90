namespace GameCore.Game.Common.Characters.Enums
{
    public enum ETransformPointKeys
    {
    }
}
