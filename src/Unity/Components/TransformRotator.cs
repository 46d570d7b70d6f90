namespace Unity.Components
{
    public class TransformRotator
    {
    }
}
