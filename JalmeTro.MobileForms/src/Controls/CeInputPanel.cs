/*
 * Adapts the Windows CE InputPanel to the IInputPanel interface, so code that holds only
 * IInputPanel can switch the panel on and off.
 */
using System.Windows.Forms;
using JalmeTro.MobileForms.Interfaces;

namespace JalmeTro.MobileForms.Controls
{
    // wrapper pro CE InputPanel
    public class CeInputPanel : Microsoft.WindowsCE.Forms.InputPanel, IInputPanel
    {
        public CeInputPanel()
            : base()
        {

        }

        #region IInputPanel Members

        bool IInputPanel.Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        #endregion
    }
}
