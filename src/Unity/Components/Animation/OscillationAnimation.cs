namespace Unity.Components.Animation
{
    public class OscillationAnimation
    {
    }
}
