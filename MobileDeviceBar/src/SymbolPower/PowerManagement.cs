using System;

namespace SymbolPower
{
	/// <summary>
	/// Power notifications of the terminal. It holds no device here, so a PC raises no power
	/// message.
	/// </summary>
	public class PowerManagement
	{
		public enum MessageTypes { Status, Transition, Resume, PowerChange }

		public enum ACLineStatus { OffLine = 0, OnLine = 1, BackupPower = 2, Unknown = 255 }

		public class PowerInfo
		{
			public MessageTypes Message { get; set; }
			public ACLineStatus ACLineStatus { get; set; }
			public byte BatteryLifePercent { get; set; }
		}

		public event PowerManagementEventHandler PowerNotify;

		public void EnableNotifications()
		{
		}
	}

	/// <summary>
	/// Shares one PowerManagement instance among its users; the last Deregister drops it.
	/// </summary>
	public static class PowerManager
	{
		static PowerManagement instance;
		static int users;

		public static PowerManagement getInstance()
		{
			if (instance == null)
			{
				instance = new PowerManagement();
			}
			users++;
			return instance;
		}

		public static void Deregister()
		{
			if (users > 0 && --users == 0)
			{
				instance = null;
			}
		}
	}
}
