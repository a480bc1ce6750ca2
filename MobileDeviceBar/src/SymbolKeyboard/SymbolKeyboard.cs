/*
 * Declares a callback type that returns nothing and takes one boolean visibility flag.
 */
using System.Windows.Forms;
using Symbol.Fusion;

namespace SymbolKeyboard
{
	public delegate void ShowKeyboardHandler(bool visible);
}
