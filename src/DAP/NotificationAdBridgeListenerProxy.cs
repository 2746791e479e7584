/*
 * Receives the Android notification-ad callbacks through AndroidJavaProxy and queues each onto
 * Unity's main thread. There it calls the matching NotificationAd delegate if one is assigned.
 */
using UnityEngine;

namespace DAP
{
	class NotificationAdBridgeListenerProxy : AndroidJavaProxy
	{
		public NotificationAdBridgeListenerProxy() : base("com.dianxinos.outerads.ad.notification.INotificationCallback")
		{
		}

        void onRewarded()
        {
			UnityMainThreadDispatcher.EnqueueAction(() =>
			{
				if (NotificationAd.OnRewarded != null)
				{
					NotificationAd.OnRewarded();
				}
			});
        }

        void onAdClosed()
        {
			UnityMainThreadDispatcher.EnqueueAction(() =>
			{
				if (NotificationAd.OnAdClosed != null)
				{
					NotificationAd.OnAdClosed();
				}
			});
        }
	}
}
