public struct SpawnPointInfo
{
    public object Position { get; internal set; }
    public object Rotation { get; internal set; }
}
