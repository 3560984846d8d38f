// Stand-in for the AdColony ad service plugin: it records the app and the zones that the game
// configures, has a video ready in each configured zone, and logs each video ad that it shows.
using System.Collections.Generic;
using UnityEngine;

public static class AdColony
{
	static string appId;
	static HashSet<string> zones = new HashSet<string>();

	public static void Configure(string appVersion, string appId, params string[] zoneIds)
	{
		AdColony.appId = appId;
		zones = new HashSet<string>(zoneIds);
	}

	public static bool IsVideoAvailable(string zoneId)
	{
		return zones.Contains(zoneId);
	}

	public static bool ShowV4VC(bool popup, string zoneId)
	{
		if (!IsVideoAvailable(zoneId))
		{
			return false;
		}
		Debug.Log("Video ad shown: app " + appId + ", zone " + zoneId);
		return true;
	}
}
