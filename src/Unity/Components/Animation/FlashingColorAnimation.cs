namespace Unity.Components.Animation
{
    public class FlashingColorAnimation
    {
    }
}
