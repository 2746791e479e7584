// Stand-in for the Umeng analytics SDK, a service that is not rebuilt here: each call is logged
// with its values and sent nowhere.
using System.Collections.Generic;
using UnityEngine;

namespace Umeng
{
	public static class Analytics
	{
		public static void StartWithAppKeyAndChannelId(string appKey, string channelId)
		{
			Debug.Log("Analytics: start " + appKey + ", channel " + channelId);
		}

		public static void Event(string eventId, Dictionary<string, string> attributes)
		{
			string values = string.Empty;
			foreach (KeyValuePair<string, string> pair in attributes) values += " " + pair.Key + "=" + pair.Value;
			Debug.Log("Analytics: event " + eventId + values);
		}
	}
}
