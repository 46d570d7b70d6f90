/*
 * Keys of the settings table. ConfigsProvider looks each member up by its name, so renaming a
 * member needs the same rename in the JSON.
 */
namespace Engine.Extensions.ConfigsProvider.Interfaces
{
    public enum EConfigProperty
    {
        IsDebugBuild,
        DeathAreaStartSize,
        MaxCharactersCountInDeathmatch,
        MaxCharactersCountInSurvival,
        MaxCharactersCountInPolygon,
        AreABTestsEnabled,
        RoomTimeToCloseSurvival,
        RoomLandingAreaDuration,
        RoomRoundDurationDeathmatch,
        RoomTimeToCloseDeatmatch,
        RoomRoundDurationSurvival,
        MaxPingForOnlinePlay,
        BarrelsCount
    }
}
