// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the soft keyboard of Windows CE. A PC has
// none: the program uses its PcInputPanel there, so this only keeps the Enabled flag.
namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel
    {
        public bool Enabled { get; set; }
    }
}
