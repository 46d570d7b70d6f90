/*
 * Binder messages that carry each kind of range point to the logic.
 */
namespace ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Enums
{
    public enum ESpawnPointProviderPolygonLogicUnit
    {
        SetPlayerPoint,
        SetStandPoints,
        SetAreaPoints,
        SetWayPointsGroups
    }
}
