// Stand-in for the Photon Unity Networking globals (no namespace in the real plug-in): the
// region codes, the network clock and ping of the one local client, and the transform sync view.
using System.Diagnostics;
using UnityEngine;

public enum CloudRegionCode { eu, us, asia, jp, au, usw, sa, cae, kr, @in, ru, rue, none }

public static class PhotonNetwork
{
	private static readonly Stopwatch Clock = Stopwatch.StartNew();

	public static double time => Clock.Elapsed.TotalSeconds;

	public static int GetPing() => 0;
}

public class PhotonTransformView : MonoBehaviour { }
