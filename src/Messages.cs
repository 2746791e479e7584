/*
 * Event types for promotion and ad messages. PROMOTION_CLICK carries a string argument.
 */
using UnityEngine;

public class Messages {
    public class PROMOTION_CLICK : EventBaseArg<string> { }
    public class PROMOTION_CLOSE : EventBase { }

	// ads
	public class ADS_INTERSTITIAL_LOADED : EventBase { }
    public class ADS_BANNER_LOADED : EventBase { }
}
