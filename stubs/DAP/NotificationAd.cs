// Stand-in for the notification-ad SDK, which is not rebuilt here: the handlers that
// NotificationAdBridgeListenerProxy calls when the Android side reports.
using System;

namespace DAP
{
	public class NotificationAd
	{
		public static Action OnRewarded;
		public static Action OnAdClosed;
	}
}
