public struct SpawnPointInfo
    {
    }
