using UnityEngine;

public struct SpawnPointInfo
{
    public UnityEngine.Vector3 Position { get; internal set; }
    public object Rotation { get; internal set; }
}
