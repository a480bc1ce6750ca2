/*
 * Gives tests a navigable screen that records the last context it was initialised with and how
 * often it was cleared. The four empty subclasses give the factory distinct types to register
 * under distinct names.
 */
using System.Windows.Forms;
using JalmeTro.MobileForms.Common;
using JalmeTro.MobileForms.Interfaces;

namespace Tests
{
    /// <summary>A screen that records what navigation hands it.</summary>
    public class Page : UserControl, INavigationForm
    {
        public Context LastContext;
        public int ClearCount;

        public string PageCaption { get { return GetType().Name; } }
        public string PageName { get { return GetType().Name; } }

        public bool InitControl(Context context)
        {
            LastContext = context;
            return true;
        }

        public void ClearControl()
        {
            ClearCount++;
        }

        public void ButtonPressed(ControlButton button)
        {
        }
    }

    public class PageA : Page { }
    public class PageB : Page { }
    public class PageC : Page { }
    public class MenuTarget : Page { }
}
