namespace Unity
{
    public class FPSDisplay
    {
    }
}
