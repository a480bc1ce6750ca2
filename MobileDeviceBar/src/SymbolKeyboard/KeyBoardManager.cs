namespace SymbolKeyboard
{
	/// <summary>
	/// Shares one keypad instance among its users; the last Deregister disposes it.
	/// </summary>
	public static class KeyBoardManager
	{
		static Symbol.Keyboard.KeyPad instance;
		static int users;

		public static Symbol.Keyboard.KeyPad getInstance()
		{
			if (instance == null)
			{
				instance = new Symbol.Keyboard.KeyPad();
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
