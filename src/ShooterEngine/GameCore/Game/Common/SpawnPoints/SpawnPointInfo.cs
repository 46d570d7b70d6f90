
/// <summary>
/// A spawn point's position, rotation and id, settable only within its assembly.
/// </summary>
public struct SpawnPointInfo
{
    public UnityEngine.Vector3 Position { get; internal set; }
    public UnityEngine.Quaternion Rotation { get; internal set; }
    public string Id { get; internal set; }
}
