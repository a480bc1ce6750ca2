using System.Drawing;
using System.Windows.Forms;

namespace MobileDeviceBar
{
	/// <summary>
	/// A modifier key shown on its label: hidden when its notification is off, drawn inverted while
	/// the key is locked once, and inverted in brackets while it is toggled.
	/// </summary>
	public abstract class ModifierKey
	{
		readonly Label label;
		readonly string fullText;
		readonly string shortText;

		protected ModifierKey(Label label, string fullText, string shortText)
		{
			this.label = label;
			this.fullText = fullText;
			this.shortText = shortText;
		}

		public KeyState State { get; private set; }

		public void RefreshState(KeyState state, KeyboardNotifyFormatType format, bool notification, Color backColor, Color textColor)
		{
			State = state;
			label.Visible = notification && format != KeyboardNotifyFormatType.Hidden;
			string text = format == KeyboardNotifyFormatType.Short ? shortText : fullText;
			label.Text = state == KeyState.Toggle ? "[" + text + "]" : text;
			bool locked = state != KeyState.Default;
			label.BackColor = locked ? textColor : backColor;
			label.ForeColor = locked ? backColor : textColor;
		}
	}

	public class AlphaKey : ModifierKey
	{
		public AlphaKey(Label label) : base(label, "Alpha", "A") { }
	}

	public class FuncKey : ModifierKey
	{
		public FuncKey(Label label) : base(label, "Func", "F") { }
	}

	public class ShiftKey : ModifierKey
	{
		public ShiftKey(Label label) : base(label, "Shift", "S") { }
	}

	public class CtrlKey : ModifierKey
	{
		public CtrlKey(Label label) : base(label, "Ctrl", "C") { }
	}

	public class AltKey : ModifierKey
	{
		public AltKey(Label label) : base(label, "Alt", "Al") { }
	}
}
