using System;

namespace MobileDeviceBar
{
	/// <summary>
	/// Type of key state
	/// </summary>
	public enum KeyState
	{
		/// <summary>
		/// default state, not locked
		/// </summary>
		Default = 0,
		/// <summary>
		/// lock until non-modifier key is pressed
		/// </summary>
		Once = 1,
		/// <summary>
		/// locked unlit next toggle of key
		/// </summary>
		Toggle = 2
	}

	/// <summary>
	/// Format to display date/time in today screen item
	/// </summary>
	public enum DateTimeFormatType
	{
		/// <summary>
		/// Date, Time and DateTime pick which parts are shown; None shows neither. Values carry no
		/// explicit numbers, so inserting a member shifts any stored integer settings.
		/// </summary>
		Date,
		Time,
		DateTime,
		None
	}

	/// <summary>
	/// Format of Keyboard indicator
	/// </summary>
	public enum KeyboardNotifyFormatType
	{
		/// <summary>
		/// Display extended indicator
		/// </summary>
		Full,
		/// <summary>
		/// Display short indicator
		/// </summary>
		Short,
		/// <summary>
		/// Hide indicator
		/// </summary>
		Hidden
	}
}
