// Stand-in for the Photon Unity Networking globals (no namespace in the real plug-in): the
// region codes, the network clock and ping of the one local client, the photon and transform sync
// views, and the extension methods the game calls.
using System.Diagnostics;
using UnityEngine;

public enum CloudRegionCode { eu, us, asia, jp, au, usw, sa, cae, kr, @in, ru, rue, none }

public static class PhotonNetwork
{
	/// <summary>Seconds on the machine's monotonic clock, which, like the server clock, is well past zero when a client joins.</summary>
	public static double time => Stopwatch.GetTimestamp() / (double)Stopwatch.Frequency;

	public static int GetPing() => 0;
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
