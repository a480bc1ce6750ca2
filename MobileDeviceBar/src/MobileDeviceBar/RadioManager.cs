namespace MobileDeviceBar.WLAN
{
	/// <summary>
	/// Shares one Fusion WLAN instance among its users; the last Deregister disposes it.
	/// </summary>
	public static class RadioManager
	{
		static Symbol.Fusion.WLAN.WLAN instance;
		static int users;

		public static Symbol.Fusion.WLAN.WLAN getInstance()
		{
			if (instance == null)
			{
				instance = new Symbol.Fusion.WLAN.WLAN();
			}
			users++;
			return instance;
		}

		public static void Deregister()
		{
			if (users > 0 && --users == 0 && instance != null)
			{
				instance.Dispose();
				instance = null;
			}
		}
	}
}
