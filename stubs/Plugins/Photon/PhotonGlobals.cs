// Stand-in for the Photon Unity Networking globals (no namespace in the real plug-in): the
// region codes, the network clock (following the engine's real time) and ping of the one local
// client, the photon and transform sync views, and the extension methods the game calls. Each
// region's ping and whether the cloud can be reached come from the settings file PhotonStandIn.txt
// beside the assembly, read anew on each use, so that it can be changed while the game runs.
using System;
using System.Diagnostics;
using System.Linq;
using UnityEngine;

public enum CloudRegionCode { eu, us, asia, jp, au, usw, sa, cae, kr, @in, ru, rue, none }

public static class PhotonNetwork
{
	/// <summary>The server's clock: well past zero when a client joins, it then follows real time, which runs on while the app is paused.</summary>
	public static double time => ServerTimeAtStart + Time.realtimeSinceStartup;

	static readonly double ServerTimeAtStart = Stopwatch.GetTimestamp() / (double)Stopwatch.Frequency;

	/// <summary>The region the client connected to.</summary>
	public static CloudRegionCode CloudRegion = CloudRegionCode.none;

	/// <summary>The settings file's path.</summary>
	public static readonly string SettingPath = System.IO.Path.Combine(AppContext.BaseDirectory, "PhotonStandIn.txt");

	/// <summary>The settings file, e.g. "eu=40,ru=250" or "unreachable"; with none, every region answers 0.</summary>
	static string[] Setting => (System.IO.File.Exists(SettingPath) ? System.IO.File.ReadAllText(SettingPath) : "")
		.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

	public static bool Unreachable => Setting.Contains("unreachable");

	/// <summary>A region's ping, or null when it does not answer: once the setting names regions, only those answer.</summary>
	public static int? RegionPing(CloudRegionCode region)
	{
		if (Unreachable)
			return null;
		var pings = Setting.Where(s => s.Contains('=')).Select(s => s.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
		return pings.Count == 0 ? 0 : pings.TryGetValue(region.ToString(), out var ping) ? ping : (int?)null;
	}

	public static int GetPing() => RegionPing(CloudRegion) ?? 0;
}

/// <summary>A networked object's view; this one client numbers its views from 1001 up, as Photon does for the first player.</summary>
public class PhotonView : MonoBehaviour
{
	static int _lastViewId = 1000;

	public int viewID { get; private set; }

	void Awake() => viewID = ++_lastViewId;
}

public class PhotonTransformView : MonoBehaviour { }

public static class Extensions
{
	public static PhotonView GetPhotonView(this GameObject gameObject) => gameObject.GetComponent<PhotonView>();

	public static bool AlmostEquals(this Quaternion target, Quaternion second, float maxAngle) =>
		Quaternion.Angle(target, second) < maxAngle;
}
