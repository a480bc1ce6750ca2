/*
 * Implements IInputPanel by only storing the Enabled flag; setting it changes nothing else.
 */
using System.Windows.Forms;
using JalmeTro.MobileForms.Interfaces;
using JalmeTro.MobileForms.Common;

namespace JalmeTro.MobileForms.Controls
{
    public class PcInputPanel : IInputPanel
    {
        #region IInputPanel Members
        public bool Enabled
        {
            get;
            set;
        }
        #endregion
    }
}
