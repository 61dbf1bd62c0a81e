// Stand-in for the in-app purchase plug-in's billing manager (SIS.IAPManager): no purchase ever
// succeeds here, so its event is never raised.
using System;

namespace SIS {

	public class IAPManager {
		public static event Action<string> purchaseSucceededEvent;
	}
}
